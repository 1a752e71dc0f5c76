/*
 * Models a guarded case: an ordered list of conditions, each paired with a branch process and a
 * role name that may be null. Enabled events, stepping, and synchronous input and output all
 * evaluate the conditions in order against the configuration's global valuation. Each then
 * delegates to the first branch whose condition is true, so earlier branches take priority.
 * Constant clearing, channel instantiation, forward synthesis and orchestration generation rebuild
 * a new case, or a simpler process, from the transformed branches. Role queries read role prefixes
 * from the variable names in the conditions. The three arrays are read with one shared index, so
 * entry i of each belongs to the same branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.WS.Ultility;
using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.WS.LTS
{
    public sealed class CaseProcess : WSProcessBase
    {
        /// <summary>
        /// Branch processes, in priority order.
        /// </summary>
        WSProcessBase[] Processes;
        /// <summary>
        /// Guard of each branch. At run time each is evaluated against the configuration's global
        /// valuation, and its result is read as a BoolConstant.
        /// </summary>
        Expression[] Conditions;
        /// <summary>
        /// Role of each branch. A null entry makes the branch use the role handed in by the caller
        /// in IsStronglyConnected and ForwardSynthesize.
        /// </summary>
        string[] MyRoles;

        /// <summary>
        /// The ProcessID is built from the text "?" followed by one "conditionID:branchID;" entry
        /// per branch, where each condition's text is first turned into an ID by the data manager.
        /// For two branches the text has the form ?c1:p1;c2:p2; and that whole string is then
        /// passed to InitializeProcessID.
        /// </summary>
        public CaseProcess(WSProcessBase[] processes, Expression[] conds, string[] roles)
        {
            Processes = processes;
            Conditions = conds;
            MyRoles = roles;
            StringBuilder sb = new StringBuilder("?");
            for (int i = 0; i < Processes.Length; i++)
            {                
                sb.Append(DataStore.DataManager.InitializeProcessID(Conditions[i].ToString()));
                sb.Append(":");
                sb.Append(Processes[i].ProcessID);
                sb.Append(";");
            }

            this.ProcessID = DataStore.DataManager.InitializeProcessID(sb.ToString());
        }

        #region Contructor

        /// <summary>
        /// Merges the global variables of every branch and of every condition into one list through
        /// AddList. visitedDef is handed unchanged to each branch.
        /// </summary>
        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            var curr = new List<string>();
            for (int i = 0; i < Conditions.Length; i++)
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(curr, Processes[i].GetGlobalVariables(visitedDef));
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(curr, Conditions[i].GetVars());
            }
            return curr;
        }


        #endregion
        #region Simulation

        /// <summary>
        /// Only the first true condition matters. Later branches are not evaluated, even if their
        /// conditions also hold.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStepOld, string evt)
        {            
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression cond = Conditions[i];
                ExpressionValue value = EvaluatorDenotational.Evaluate(cond, eStepOld.GlobalEnv);
                if ((value as BoolConstant).Value)
                {
                    return Processes[i].MoveOneStep(eStepOld, evt);
                }
            }

            // No condition held, so the case takes exactly one step: a "terminate" event to Stop
            // that keeps the same valuation. Example: with conditions x>0 and x<0 and x equal to
            // 0, neither fires and this single configuration is returned.
            List<Configuration> tbr = new List<Configuration>(1);
            Stop stop = new Stop();
            tbr.Add(new Configuration(stop, "terminate", null, eStepOld.GlobalEnv));
            return tbr;
         

        }


        /// <summary>
        /// Yield a new configuration from current p as a result of performing SyncOutput action.
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            // Unlike MoveOneStep, a case with no true condition offers no synchronous output and
            // returns an empty list.
            Valuation env = eStep.GlobalEnv;
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression cond = Conditions[i];
                ExpressionValue value = EvaluatorDenotational.Evaluate(cond, env);
                if ((value as BoolConstant).Value)
                {
                    List<Configuration> toSynchronize = Processes[i].SyncOutput(eStep);
                    return toSynchronize;
                }
            }

            return new List<Configuration>(0);
        }

        /// <summary>
        /// Yield a new configuration from current p as a result of performing SyncInput action.
        /// </summary>
        /// <param name="eStep"></param>
        /// <param name="syncChannel"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            // The channel and values are passed unchanged to the chosen branch. With no true
            // condition, no input is accepted.
            Valuation env = eStep.GlobalEnv;
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression cond = Conditions[i];
                ExpressionValue value = EvaluatorDenotational.Evaluate(cond, env);
                if ((value as BoolConstant).Value)
                {
                    return Processes[i].SyncInput(eStep, syncChannel, values);                   
                }
            }           

            return new List<Configuration>(0);
        }


        #endregion

        #region ToString
        /// <summary>
        /// A single-branch case prints in "if" form. Otherwise it prints a multi-line case block
        /// with one "condition:process" line per branch.
        /// </summary>
        public override string ToString()
        {
            if (Processes.Length == 1)
            {
                //it is if                
                return "if" + Conditions[0] + "{"+ Processes[0].ToString() +"}";

            }

            StringBuilder builder = new StringBuilder();
            builder.AppendLine("case {");
            for (int i = 0; i < Processes.Length; i++)
            {
                builder.AppendLine(Conditions[i].ToString() + ":" + Processes[i].ToString());
            }
            builder.AppendLine("}");

            return builder.ToString();
        }



        #endregion


        /// <summary>
        /// The enabled events are exactly those of the first branch whose condition holds. If none
        /// holds, the result is empty.
        /// </summary>
        public override List<string> GetEnabled(Configuration eStep)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                
                Expression cond = Conditions[i];
                ProcessBase process = Processes[i];
                ExpressionValue value = EvaluatorDenotational.Evaluate(cond, eStep.GlobalEnv);
                if ((value as BoolConstant).Value)
                {
                    return process.GetEnabled(eStep);                    
                }
            }

            return new List<string>(0);
        }

        /// <summary>
        /// Substitutes constants into every condition and branch, then simplifies. A condition that
        /// becomes variable-free is evaluated with no valuation, and a false one drops its branch.
        /// A true one replaces the whole case with its cleared branch only if no earlier branch was
        /// kept; otherwise it is kept like a variable condition. Example: conditions N&gt;1 and
        /// x&gt;0 with N mapped to 2 return the first branch cleared. With N mapped to 0, the first
        /// branch is dropped and a one-branch case on x&gt;0 remains.
        /// </summary>
        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {

            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Length);
            List<Expression> conds = new List<Expression>(Processes.Length);
            List<string> roles = new List<string>(Processes.Length);
            //ClearConstant from bottom-up
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression tempCond = Conditions[i].ClearConstant(constMapping);
                if (tempCond.HasVar == false)
                {
                    ExpressionValue value = EvaluatorDenotational.Evaluate(tempCond, null);
                    if ((value as BoolConstant).Value)//if true, then this process can be evaulated
                    {
                        if (processes.Count == 0)
                        {
                            //we just return it 
                            return Processes[i].ClearConstant(constMapping);

                        }
                        else
                        {
                            conds.Add(tempCond);
                            roles.Add(MyRoles[i]);
                            processes.Add(Processes[i].ClearConstant(constMapping) as WSProcessBase);
                        }
                        
                    }
                  
                }
                else
                {
                    conds.Add(tempCond);
                    roles.Add(MyRoles[i]);
                    processes.Add(Processes[i].ClearConstant(constMapping) as WSProcessBase);                    
                }               
            }

            //It appears that all contidions are false
            if (processes.Count > 0)
            {
                // Kept branches stay in their original order, and each keeps its own condition and
                // role.
                return new CaseProcess(processes.ToArray(), conds.ToArray(), roles.ToArray());
            }
            
            // Every branch was constant false, or there were no branches, so the case reduces to
            // Skip.
            Skip skip = new Skip();
            return skip;
        }

        /// <summary>
        /// Only the branches are rewritten. The new case gets the same Conditions and MyRoles array
        /// references.
        /// </summary>
        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Length);
            for (int i = 0; i < Processes.Length; i++)
            {
                WSProcessBase tempP = Processes[i].InstantiateChannels(visitedDef, channels, portNumber);
                processes.Add(tempP);
            }

            return new CaseProcess(processes.ToArray(), Conditions, MyRoles);
        }

      
        /// <summary>
        /// For each branch, the initial roles are the distinct role prefixes of the variables in
        /// its condition. A branch whose condition names no role uses its process's own initial
        /// roles. The lists of all branches are concatenated, so a role can appear more than once.
        /// Example: a condition on buyer.x and seller.y contributes buyer and seller.
        /// </summary>
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> roles = new List<string>(Conditions.Length);
            for (int i = 0; i < Conditions.Length; i++)
            {
                List<string> tempRoles = new List<string>(Conditions.Length);
                List<string> vars = Conditions[i].GetVars();
                foreach (string var in vars)
                {
                    string role = Ultility.Ultility.GetRoleName(var);


                    if (role != null && !tempRoles.Contains(role))
                    {
                        tempRoles.Add(role);
                    }
                }

                if (tempRoles.Count == 0)
                {
                    tempRoles = Processes[i].GetInitialRole(visitedDef);
                }

                roles.AddRange(tempRoles);
            }
            
            return roles;
        }


        /// <summary>
        /// Adds the role prefixes found in each condition to the caller's roles list, skipping ones
        /// already present. Each branch then adds its own roles, so the list is both input and
        /// output.
        /// </summary>
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            for (int i = 0; i < Conditions.Length; i++)
            {
                List<string> vars = Conditions[i].GetVars();
                foreach (string var in vars)
                {
                    string role = Ultility.Ultility.GetRoleName(var);
                    if (role != null && !roles.Contains(role))
                    {
                        roles.Add(role);                        
                    }
                }
      
                Processes[i].GetAllRoles(visitedDef, roles);
            }

        }

        /// <summary>
        /// Fails as soon as a branch has a role different from a non-null initRole. It also fails
        /// when a branch is not strongly connected from its own role, or from initRole when that
        /// role is null, to endRole. A case with no branches counts as connected.
        /// </summary>
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                if (initRole != null && MyRoles[i] != null && initRole != MyRoles[i])
                {
                    return false;
                }

                bool temp = Processes[i].IsStronglyConnected(visitedDef, MyRoles[i] ?? initRole, endRole);
                if (!temp)
                {
                    return false;
                
                }
            }
            return true;
        }

        /// <summary>
        /// Each branch is synthesized starting from its own role when it has one different from
        /// initRole, and from initRole otherwise.
        /// </summary>
        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {


            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Length);
            for (int i = 0; i < Processes.Length; i++)
            {
                WSProcessBase temp;
                if (MyRoles[i] != null && MyRoles[i] != initRole)
                {
                    temp = Processes[i].ForwardSynthesize(definitionDatabase, visitedDef, channels, MyRoles[i], endRole);
                    //must always go to the right one
                }
                else
                {
                    temp = Processes[i].ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
                }

                processes.Add(temp);
            }

            CaseProcess tbr = new CaseProcess(processes.ToArray(), Conditions, MyRoles);

            //since a case is a special - ext choice, we assume the first role contained in a case is the init role of the rest
            //role2.Pay?... case {1-2. Deliver?....}   , we need to connect role2 --> 1, 
            if (MyRoles[0] != null && MyRoles[0] != initRole && initRole != null)
            {
                // The rebuilt case is prefixed by ConnectRoles to link initRole to the first
                // branch's role. The check reads MyRoles[0], so the case needs at least one branch
                // here.
                return Choreography.ConnectRoles(initRole, MyRoles[0], channels, tbr);
            }

           

            return tbr;
        }


        /// <summary>
        /// Every branch is transformed for the given role first. If the first branch's role is set
        /// and differs from role, the conditions are discarded. Branches that became Stop are
        /// dropped. No remaining branch gives Stop, one is returned directly, and more become an
        /// IndexExternalChoice.
        /// </summary>
        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef,  string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {

            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Length);
            for (int i = 0; i < Processes.Length; i++)
            {
                WSProcessBase temp =  Processes[i].GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);                
                processes.Add(temp);
            }

            //here can only be one process
            if (MyRoles[0] != null && MyRoles[0] != role)
            {
                //we need to check whether there is redundant case
                List<WSProcessBase> possibleProcess = new List<WSProcessBase>(Processes.Length);
                foreach (WSProcessBase wp in processes)
                {
                    if (!(wp is Stop))
                    {
                        possibleProcess.Add(wp);
                    }
                }

                if (possibleProcess.Count == 0)
                {
                    return new Stop();
                }
                if (possibleProcess.Count == 1)
                {
                    return possibleProcess[0];
                }

                return new IndexExternalChoice(possibleProcess);
            }

            
            CaseProcess tbr = new CaseProcess(processes.ToArray(), Conditions, MyRoles);
            return tbr;

        }

        /// <summary>
        /// True if any branch must be abstracted. The conditions themselves are not inspected.
        /// </summary>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                if (Processes[i].MustBeAbstracted(visitedDef))
                {
                    return true;

                }
            }
            return false;
        }

    }
}
