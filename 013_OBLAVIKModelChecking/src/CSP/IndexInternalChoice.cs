using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>Specifies the internal choice "P &lt;&gt; Q" of a family of processes.</summary>
    /// <remarks>
    /// The process itself picks a branch by a τ step; the environment has no say.
    /// </remarks>
    public sealed class IndexInternalChoice : ProcessBase
    {
        public List<ProcessBase> Processes;

        public IndexInternalChoice(List<ProcessBase> processes)
        {
            Processes = processes;

            List<string> IDs = new List<string>(Processes.Count);
            foreach (ProcessBase process in Processes)
            {
                IDs.Add(process.ProcessID);
            }
            IDs.Sort(string.CompareOrdinal);
            ProcessID = "<" + string.Join("=", IDs.ToArray()) + ">";
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            List<VM> result = new List<VM>(Processes.Count);
            if (evt == null || evt == Event.TAU_STRING)
            {
                foreach (ProcessBase proc in Processes)
                {
                    result.Add(new VM(proc, Event.TAU_STRING, eStep.GlobalEnv, eStep.Channels));
                }
            }
            return result;
        }

        public override List<string> GetEnabled(VM eStep)
        {
            return new List<string>(1) { Event.TAU_STRING };
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            return new List<string>(0);
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return new List<string>(1) { Event.TAU_STRING };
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
            return "(" + string.Join("\r\n<>", texts.ToArray()) + ")";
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
            return new IndexInternalChoice(cleared);
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            List<ProcessBase> instances = new List<ProcessBase>(Processes.Count);
            foreach (ProcessBase proc in Processes)
            {
                instances.Add(proc.Instantiate(avoidsVars, constMapping, dataManager));
            }
            return new IndexInternalChoice(instances);
        }
    }
}
