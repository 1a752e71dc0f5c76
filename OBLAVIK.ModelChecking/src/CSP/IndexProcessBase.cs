/*
 * Gives families of processes joined by one operator the shared behaviour of a single process.
 * Subclasses supply only the operator text and a factory, Create, for a family of the same kind.
 * The queries for enabled, fair and current events, alphabets, global variables and channels call
 * each branch in turn and gather the answers through Ultility.AddList. Subclasses override a query
 * where the operator changes its meaning. ClearConstant and Instantiate rewrite every branch and,
 * except for the in-place path of ClearConstant, build the new family through Create. Inline and
 * SortedProcessIDs are helpers that a subclass constructor uses to flatten nested families and to
 * build an ID that does not depend on branch order.
 */
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>
    /// A family of processes joined by one operator (IndexInterleave, IndexExternalChoice,
    /// IndexInternalChoice, IndexParallel): the signatures are the union of the branches' signatures, and ClearConstant
    /// and Instantiate rebuild the family from the rewritten branches.
    /// </summary>
    public abstract class IndexProcessBase : ProcessBase
    {
        /// <summary>
        /// The branch list is public and can be changed in place. ClearConstant with needClone
        /// false replaces its entries directly.
        /// </summary>
        public List<ProcessBase> Processes;

        /// <summary>
        /// The operator written between the branches by ToString, e.g. "[]".
        /// </summary>
        protected abstract string Operator { get; }

        /// <summary>
        /// A family of the same kind over the given branches.
        /// </summary>
        protected abstract ProcessBase Create(List<ProcessBase> processes);

        /// <summary>
        /// The branches with nested families of kind T inlined, e.g. (P [] (Q [] R)) becomes [P, Q, R].
        /// </summary>
        protected static List<ProcessBase> Inline<T>(List<ProcessBase> processes) where T : IndexProcessBase
        {
            // Only one level is flattened: the nested family's branches are copied as they are
            // stored. A family of a different kind stays a single branch. For example,
            // Inline<IndexParallel> over [A, (B||C), (D[]E)] gives [A, B, C, (D[]E)].
            List<ProcessBase> result = new List<ProcessBase>();
            foreach (ProcessBase process in processes)
            {
                if (process is T)
                    result.AddRange((process as T).Processes);
                else
                    result.Add(process);
            }
            return result;
        }

        /// <summary>
        /// The sorted branch IDs joined by "=", so that the order of the branches does not change the ID.
        /// </summary>
        protected string SortedProcessIDs()
        {
            // Ordinal comparison keeps the order independent of culture settings. Branch IDs "Q"
            // and "P" give "P=Q".
            List<string> IDs = new List<string>(Processes.Count);
            foreach (ProcessBase process in Processes)
            {
                IDs.Add(process.ProcessID);
            }
            IDs.Sort(string.CompareOrdinal);
            return string.Join("=", IDs.ToArray());
        }

        /// <summary>
        /// This collects every branch's enabled events with no synchronisation rule, which fits
        /// operators whose branches move on their own. IndexParallel overrides this method to hold
        /// back shared events.
        /// </summary>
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

        /// <summary>
        /// The same visitedDefinitionRefs table is handed to every branch in turn, so a later
        /// branch sees the entries that earlier branches added.
        /// </summary>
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

        /// <summary>
        /// Every branch checks against the same table and visited list, so names recorded by one
        /// branch are present when the next branch is checked.
        /// </summary>
        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            foreach (ProcessBase proc in Processes)
            {
                proc.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
            }
        }

        /// <summary>
        /// The operator is preceded by a line break. With branches P and Q and operator "&lt;&gt;",
        /// the text is "(P", then a new line, then "&lt;&gt;Q)".
        /// </summary>
        public override string ToString()
        {
            List<string> texts = new List<string>(Processes.Count);
            foreach (ProcessBase proc in Processes)
            {
                texts.Add(proc.ToString());
            }
            return "(" + string.Join("\r\n" + Operator, texts.ToArray()) + ")";
        }

        /// <summary>
        /// With needClone false, this family is rewritten in place and returned as the same object.
        /// Otherwise each branch is cleared into a new list and a fresh family of the same kind is
        /// built. For IndexParallel, that fresh family comes from the public constructor, which
        /// inlines nested families again and resets the cached alphabets.
        /// </summary>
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
            return Create(cleared);
        }

        /// <summary>
        /// Instantiation always builds a new family through Create, even when no branch changes.
        /// </summary>
        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            List<ProcessBase> instances = new List<ProcessBase>(Processes.Count);
            foreach (ProcessBase proc in Processes)
            {
                instances.Add(proc.Instantiate(avoidsVars, constMapping, dataManager));
            }
            return Create(instances);
        }
    }
}
