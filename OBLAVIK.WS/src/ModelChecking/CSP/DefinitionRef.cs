/*
 * Represents a call to a named process definition with argument expressions, resolved to a
 * concrete body on demand. GetProcess evaluates the arguments in the global environment and looks
 * the call up in a shared instance cache, so calls with equal values reuse one instantiated body;
 * the step and event methods delegate to that body. The structural walks carry a visitedDef list
 * of definition names and stop at a name already on it, which keeps recursive definitions from
 * looping. Def must be linked before most methods run.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using  OBLAVIK.ModelChecking ; 
using  OBLAVIK.ModelChecking.Expressions ; 
using  OBLAVIK.ModelChecking.Expressions.ExpressionClass ; 
using  OBLAVIK.ModelChecking.ModelChecking ; 
using  OBLAVIK.ModelChecking.Ultility ; 
using  OBLAVIK.ModelChecking.ModelReduction.Confluence ; 
using Environment = OBLAVIK.ModelChecking.Expressions.Environment;
public sealed class  		DefinitionRef : ProcessBase
	{
		public string Name;
		public Expression[] Args;
		
		public Definition Def; //The link to the definition is created at the transition time

		/// <summary>
		/// ChannelMappingName is part of both the ProcessID and the cache key, so the same call
		/// under different channel renamings gets separate instances.
		/// </summary>
		private string ChannelMappingName;

		
		public DefinitionRef(string name, Expression[] args, string chanelMappingName)
		{
			Name = name;
			Args = args;
			this.ChannelMappingName = chanelMappingName;

			// The ID text is Name(args)ChannelMappingName; for example, P with args 1 and x and an
			// empty mapping gives "P(1,x)".
			StringBuilder strB = new StringBuilder(this.Name + "(");
			for (int j = 0; j < this.Args.Length; j++)
			{
				strB.Append(((Expression) this.Args[j]).ToString());
				if (j < this.Args.Length - 1)
				{
					strB.Append(",");
				}
			}

			strB.Append(")" + ChannelMappingName);
			ProcessID = Specification.DataManager.InitializeProcessID(strB.ToString());
			
		} // DefinitionRef()

		/// <summary>
		/// Given a global env, this method returns the body of the definition
		/// </summary>
		public ProcessBase GetProcess(Environment global)
		{
			// From the actual candidates, get its actual expression 
			
			Expression[] newargs = new Expression[this.Args.Length];

			
			// The cache key uses evaluated values: with Args [1, x], x = 3 in the global
			// environment and mapping name "", the key is "P(1,3)".
			string procId = this.Name + "(";
			for (int i = 0; i < this.Args.Length; i++)
			{
				Expression exp = this.Args[i];
				
				// No variables are involved 
				
				if (exp.Vars.Count == 0)
				{
					// Variable-free arguments are used as they stand.
					procId += exp.ToString(); 
					newargs[i] = exp;
				}
				else
				{
					
					// Arguments with variables take their current values from the global
					// environment, so the key depends on the state.
					var val = EvaluatorDenotational.Evaluate(exp, global);
					
					
					newargs[i] = val;
					procId += val; 
				} 
				
				
				
				if (i < this.Args.Length - 1)
				{
					procId +=  ","; 
				}
			}
			procId += ")" + ChannelMappingName;

			// A hit returns the cached body, which already carries its ID.
			ProcessBase instance = Specification.DataManager.DefinitionInstanceDatabase.GetContainsKey(procId);


			if (instance != null)
			{
				return instance;
			}

			//If no cached versions found, we create a new one and put it into the cached table	

			Dictionary<string, Expression> dic = new Dictionary<string, Expression>(Args.Length);
			// Pairs Def.LocalVariables[i] with the i-th value, so Def needs at least as many
			// formals as there are arguments.
			for (int i = 0; i < newargs.Length; i++)
			{
				dic.Add(Def.LocalVariables[i], newargs[i]);
			}

			// The ID is obtained before the body is instantiated, passed to SetLastProcessID
			// afterwards, and only then stored on the instance and cached.
			var instanceID = Specification.DataManager.InitializeProcessID(procId);
			instance = Def.Process.Instantiate(new List<string>(), dic);
			Specification.DataManager.SetLastProcessID(instanceID);

			instance.ProcessID = instanceID;
			Specification.DataManager.DefinitionInstanceDatabase.Add(procId, instance);
			return instance;
		}
		#region ProcessBase Members

		public override List<VM> MoveOneStep(VM eStep, string evt)
		{
			return GetProcess(eStep.GlobalEnv).MoveOneStep(eStep, evt); 
		}


		public override string ToString()
		{
			return Name + "(" + Ultility.PPStringList<Expression>(Args) + ")";
		}

		#endregion

		/// <summary>
		/// Collects the variables named in the arguments plus those of the definition body, without
		/// duplicates; a name already visited contributes nothing.
		/// </summary>
		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			if (visitedDef.Contains(Name))
			{
				return new List<string>(0);
			}
			List<string> result = new List<string>(); 
			foreach (Expression arg in Args)
			{
				foreach (string _ in arg.Vars)
				{
					if (!result.Contains(_)) result.Add(_); 
				}
			}
			
			List<string> newVisitedDef  =  new List<string>(visitedDef);
			newVisitedDef.Add(Name);
		
			List<string> temp = Def.Process.GetGlobalVariables(newVisitedDef);

			foreach (string _ in temp)
			{
				if (!result.Contains(_)) result.Add(_); 
			}
			return result;
		}


		/// <summary>
		/// A revisited name yields no roles, which ends recursion through self-calls.
		/// </summary>
		public override List<string> GetInitialRole(List<string> visitedDef)
		{
			if (visitedDef.Contains(Name))
			{
				return new List<string>(0);
			}
			List<string> newVisitedDef  =  new List<string>(visitedDef);
			newVisitedDef.Add(Name); 
			return Def.Process.GetInitialRole(newVisitedDef);
		}

		public override void GetAllRoles(List<string> visitedDef, List<string> roles)
		{
			if (!visitedDef.Contains(Name))	
			{
				List<string> newVisitedDef  =  new List<string>(visitedDef);
				newVisitedDef.Add(Name);
				Def.Process.GetAllRoles(newVisitedDef, roles);	
			}
		}

		/// <summary>
		/// On a revisit the reference is kept, wrapped by Choreography.ConnectRoles when the
		/// definition's first role differs from initRole. Otherwise the body is synthesized under a
		/// fresh definition name, and this reference is renamed in place to point at it.
		/// </summary>
		public override ProcessBase ForwardSynthesize
			(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef,
			 Dictionary<string, string> channels, string initRole, string endRole)
		{

			if (visitedDef.Contains(Name))
			{
				var firstProccess = Def.Process.GetInitialRole(new List<string>());
				if (firstProccess.Count > 0 && firstProccess[0] != initRole)
				{
					return Choreography.ConnectRoles(initRole, firstProccess[0], channels, this); 
				}

				return this;
			}

			// Copy up to now , and add Name 


			List<string> newVisitedDef  =  new List<string>(visitedDef);
			newVisitedDef.Add(Name);
		

			// Define new Name

			string newName = this.Name;
			int count = 1;
			// Takes the first free name by appending 1, 2, and so on: if P and P1 are taken,
			// newName becomes P2.
			while (definitionDatabase.ContainsKey(newName))
			{
				newName = this.Name + count;
				count += 1;
			}

		
			var newBody = Def.Process.ForwardSynthesize(definitionDatabase, newVisitedDef, channels, initRole, endRole);

		
			// Forming new definitions here		
			
			Definition newDef = new Definition(newName, this.Def.LocalVariables, newBody); 
			definitionDatabase.Add(newName, newDef);
			
		
			// Forming the call definition 
			
			this.Name = newName;
			
			
			
			var rhsProcess = newBody.GetInitialRole(new List<string>());
			
			
			// Unlike the revisit branch, a null initRole skips the connection here.
			if (rhsProcess.Count > 0 && rhsProcess[0] != initRole && initRole != null)
			{
				// Force the definition to start from a different role linked to the initial role 
				return Choreography.ConnectRoles(initRole, rhsProcess[0], channels, this); 
			}
			
		
			return this; 
			
		}

		/// <summary>
		/// Stores the rewritten body under the same name; Dictionary.Add throws if
		/// definitionDatabase already holds it, and a revisited name returns without adding.
		/// </summary>
		public override ProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> definitionDatabase)
		{
			if (visitedDef.Contains(Name))
			{
				return this; 
			}

			List<string> newVisitedDef = new List<string>(visitedDef);
			newVisitedDef.Add(Name);


			var newbody = Def.Process.GenerateOrchestrationProcess(newVisitedDef, role, variableCount, definitionDatabase);

			Definition newDef = new Definition(this.Name, this.Def.LocalVariables, newbody);
			definitionDatabase.Add(Name, newDef); 

			
			return this;
		}

		/// <summary>
		/// A revisited name counts as connected, so only first visits are checked.
		/// </summary>
		public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
		{
			if (visitedDef.Contains(Name))
			{
				return true;
			}

			List<string> newVisitedDef = new List<string>(visitedDef);
			newVisitedDef.Add(Name);

			return Def.Process.IsStronglyConnected(newVisitedDef, initRole, endRole);
		}

		public override List<string> GetEnabled(VM eStep)
		{
			return GetProcess(eStep.GlobalEnv).GetEnabled(eStep);
		}

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return GetProcess(eStep.GlobalEnv).GetCurrentEvents(eStep);
        }

		/// <summary>
		/// With needClone false, Args is rewritten in place; with true, a new reference gets
		/// rewritten copies.
		/// </summary>
		public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
		{
			if (needClone == false)
			{
				for (int i = 0; i < Args.Length; i++)
				{
					Args[i] = Args[i].ClearConstant(avoidsVars, constMapping, needClone);
				}
				return this;
			}
			else
			{
				var args = new Expression[this.Args.Length];
				for (int i = 0; i < Args.Length; i++)
				{
					Expression exp = Args[i].ClearConstant(avoidsVars, constMapping, needClone);
					args[i] = exp;
				}

				var defRef = new DefinitionRef(this.Name, args, ChannelMappingName);

				// Def Can be Null first run, the link is established together in the end of 
				// definition declaration 
				
				if (Def == null) 
				{
					// A null goes into dtokens for each entry added to dlist, so the two lists
					// line up by index.
					WSTreeWalker.dlist.Add(defRef);
					WSTreeWalker.dtokens.Add(null);  
				}
				else
				{
					defRef.Def = this.Def;
				}
				
				return defRef; 
			}
		
		}

		/// <summary>
		/// Substitutes constants into each argument; an argument left with no variables is
		/// evaluated at once with a null environment and its Vars reset to empty, so GetProcess
		/// later takes it as it stands.
		/// </summary>
		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
		{
			var args2 = new Expression[this.Args.Length];
			for (int i = 0; i < Args.Length; i++)
			{
				Expression exp = Args[i].ClearConstant(avoidsVars, constMapping, true);
				
				if (exp.Vars.Count == 0 )
				{
					Expression exp2 = EvaluatorDenotational.Evaluate(exp, null);
					exp2.Vars = new List<string>();
					args2[i] = exp2;
				}
				else
				{
					args2[i] = exp;
				}
			}
			DefinitionRef defref = new DefinitionRef(this.Name, args2, ChannelMappingName);
			
			defref.Def = this.Def;
			
			return defref;
		}

		public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef,
		                                                Dictionary<string, string> channels)
		{

			// A name already in visitedDef is a recursive call back into a definition being
			// rewritten, so it reuses that entry's mapping name and Def, closing the cycle.
			if (visitedDef.ContainsKey(Name))
			{

				DefinitionRef oldDef = visitedDef[Name];

				DefinitionRef newRef = new DefinitionRef(Name, Args, oldDef.ChannelMappingName);
				newRef.Def = oldDef.Def;
				return newRef;
			}

            Dictionary<string, DefinitionRef> visitedDef2 = new Dictionary<string, DefinitionRef>(visitedDef);
            // Joins each pair as key:value|, so {a→c1, b→c2} gives "a:c1|b:c2|" in the
            // dictionary's enumeration order.
            string newMappingName = "";
            foreach (KeyValuePair<string, string> keyValue in channels)
            {
                newMappingName += keyValue.Key + ":" + keyValue.Value + "|";
            }

			// The new definition is registered with a null body before the body is rewritten, so
			// recursive references inside it find newRef2; the body is filled in afterwards.
			Definition newDef = new Definition(Name, this.Def.LocalVariables, null);
			DefinitionRef newRef2 = new DefinitionRef(Name, Args, newMappingName);
			newRef2.Def = newDef;
			visitedDef2.Add(Name, newRef2);

			newDef.Process = Def.Process.InstantiateChannels(visitedDef2, channels);

			return newRef2;
		} // InstantiateChannels()


		/// <summary>
		/// Returns false for a definition already on the path; otherwise it returns the body's
		/// answer.
		/// </summary>
		public override bool SetCutNumber(List<string> visitedDef)
		{
            if (!visitedDef.Contains(Name))
            {
                List<string> visitedDef2 = new List<string>(visitedDef);
                visitedDef2.Add(this.Name);
                return Def.Process.SetCutNumber(visitedDef2);
            }
			return false;
		}

		public override bool MustBeAbstracted(List<string> visitedDef)
		{
            if (!visitedDef.Contains(Name))
            {
                List<string> visitedDef2 = new List<string>(visitedDef);
                visitedDef2.Add(this.Name);
                return Def.Process.MustBeAbstracted(visitedDef2);
            }
            return false;
		}
	}
}
