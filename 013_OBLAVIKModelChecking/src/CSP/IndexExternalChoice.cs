using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>Specifies the external choice "P [] Q" of a family of processes.</summary>
    /// <remarks>
    /// The first visible event (termination included) of a branch decides the choice for that
    /// branch; a τ step of a branch leaves the choice open with that branch moved on.
    /// </remarks>
    public sealed class IndexExternalChoice : ProcessBase
    {
        public List<ProcessBase> Processes;

        /// <summary>
        /// Nested external choices are inlined, e.g. (P [] (Q [] R)) becomes [P, Q, R].
        /// </summary>
        public IndexExternalChoice(List<ProcessBase> processes)
        {
            Processes = new List<ProcessBase>();
            foreach (ProcessBase process in processes)
            {
                if (process is IndexExternalChoice)
                    Processes.AddRange((process as IndexExternalChoice).Processes);
                else
                    Processes.Add(process);
            }

            List<string> IDs = new List<string>(Processes.Count);
            foreach (ProcessBase process in Processes)
            {
                IDs.Add(process.ProcessID);
            }
            IDs.Sort(string.CompareOrdinal);
            ProcessID = "[" + string.Join("=", IDs.ToArray()) + "]";
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            List<VM> result = new List<VM>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (VM move in Processes[i].MoveOneStep(eStep, evt))
                {
                    if (move.Event == Event.TAU_STRING)
                    {
                        List<ProcessBase> newProcs = new List<ProcessBase>(Processes);
                        newProcs[i] = move.Process;
                        move.Process = new IndexExternalChoice(newProcs);
                    }
                    result.Add(move);
                }
            }
            return result;
        }

        public override List<string> GetEnabled(VM eStep)
        {
            List<string> acc = new List<string>();
            foreach (ProcessBase proc in Processes)
            {
                Ultility.Ultility.AddList(acc, proc.GetEnabled(eStep));
            }
            return acc;
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            List<string> acc = new List<string>();
            foreach (ProcessBase proc in Processes)
            {
                Ultility.Ultility.AddList(acc, proc.GetFairEvents(eStep, isWeak, isLive));
            }
            return acc;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> acc = new List<string>();
            foreach (ProcessBase proc in Processes)
            {
                Ultility.Ultility.AddList(acc, proc.GetCurrentEvents(eStep));
            }
            return acc;
        }

        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            List<string> acc = new List<string>();
            foreach (ProcessBase proc in Processes)
            {
                Ultility.Ultility.AddList(acc, proc.GetAlphabets(visitedDefinitionRefs));
            }
            return acc;
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> acc = new List<string>();
            foreach (ProcessBase proc in Processes)
            {
                Ultility.Ultility.AddList(acc, proc.GetGlobalVariables(visitedDef));
            }
            return acc;
        }

        public override List<string> GetChannels(List<string> visitedDef)
        {
            List<string> acc = new List<string>();
            foreach (ProcessBase proc in Processes)
            {
                Ultility.Ultility.AddList(acc, proc.GetChannels(visitedDef));
            }
            return acc;
        }

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            foreach (ProcessBase proc in Processes)
            {
                proc.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
            }
        }

        public override string ToString()
        {
            List<string> texts = new List<string>(Processes.Count);
            foreach (ProcessBase proc in Processes)
            {
                texts.Add(proc.ToString());
            }
            return "(" + string.Join("\r\n[]", texts.ToArray()) + ")";
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                for (int i = 0; i < Processes.Count; i++)
                {
                    Processes[i] = Processes[i].ClearConstant(avoidsVars, constMapping, needClone);
                }
                return this;
            }

            List<ProcessBase> cleared = new List<ProcessBase>(Processes.Count);
            foreach (ProcessBase proc in Processes)
            {
                cleared.Add(proc.ClearConstant(avoidsVars, constMapping, needClone));
            }
            return new IndexExternalChoice(cleared);
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            List<ProcessBase> instances = new List<ProcessBase>(Processes.Count);
            foreach (ProcessBase proc in Processes)
            {
                instances.Add(proc.Instantiate(avoidsVars, constMapping, dataManager));
            }
            return new IndexExternalChoice(instances);
        }
    }
}
