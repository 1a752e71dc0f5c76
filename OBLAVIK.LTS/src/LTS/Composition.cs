/*
 * Runs several LTS processes side by side, all sharing one valuation of the global variables.
 * MoveOneStep first lets each component move alone and sets aside events that more than one
 * component's alphabet holds. Each set-aside event is then taken by every component that knows it,
 * one after another, each starting from the valuation the one before it left. The alphabets are
 * computed once and handed to each successor that Replace builds, and Encode gives the same split
 * to AutomataBDD.Compose.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// P || Q || ... (Synchronised) and P ||| Q ||| ... (not Synchronised): the components run
    /// side by side. In a parallel composition an event in the alphabets of several components
    /// is taken by all of them together, each from the valuation the one before it left; in an
    /// interleaving no event is. "tau" is never shared.
    /// </summary>
    public sealed class Composition : LTSProcessBase
    {
        public List<LTSProcessBase> Processes;
        public bool Synchronised;
        /// <summary>
        /// Filled by Alphabets and shared with every successor made by Replace, so it is worked out
        /// once per composition.
        /// </summary>
        private List<HashSet<string>> alphabets;

        public Composition(List<LTSProcessBase> processes, bool synchronised)
        {
            Processes = processes;
            Synchronised = synchronised;
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(ToString());
        }

        private List<HashSet<string>> Alphabets
        {
            get
            {
                if (alphabets == null)
                {
                    // In an interleaving every component gets an empty set, so no event counts as
                    // shared and all moves stay independent.
                    alphabets = Processes.ConvertAll(p => Synchronised ? p.GetAlphabets(new Dictionary<string, string>()) : new HashSet<string>());
                }
                return alphabets;
            }
        }

        private LTSProcessBase Replace(List<LTSProcessBase> processes)
        {
            Composition next = new Composition(processes, Synchronised);
            // The successor reuses the alphabets instead of recomputing them from its new
            // components.
            next.alphabets = alphabets;
            return next;
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            List<LTSConfiguration> steps = new List<LTSConfiguration>();
            HashSet<string> joint = new HashSet<string>();
            for (int i = 0; i < Processes.Count; i++)
            {
                // Each component moves from a fresh configuration that carries the composition's
                // current valuation.
                foreach (LTSConfiguration step in Processes[i].MoveOneStep(new LTSConfiguration(Processes[i], null, null, eStep.GlobalEnv)))
                {
                    // An event in two or more alphabets is only recorded here and taken jointly
                    // below; tau and events in fewer alphabets move this component alone and leave
                    // the others unchanged.
                    if (step.Event != TAU && Alphabets.FindAll(a => a.Contains(step.Event)).Count > 1)
                    {
                        joint.Add(step.Event);
                        continue;
                    }
                    List<LTSProcessBase> next = new List<LTSProcessBase>(Processes);
                    next[i] = step.Process;
                    steps.Add(new LTSConfiguration(Replace(next), step.Event, step.DisplayName, step.GlobalEnv));
                }
            }

            foreach (string evt in joint)
            {
                // every component that knows the event takes it
                List<LTSConfiguration> partial = new List<LTSConfiguration>();
                // Starts from one unchanged copy of the composition; each component that knows the
                // event then extends every partial step with each of its own steps on it.
                partial.Add(new LTSConfiguration(Replace(Processes), evt, null, eStep.GlobalEnv));
                // If a knowing component has no step on the event, partial empties, the loop stops
                // and the event is not offered. One component with two moves on a and another with
                // one give two joint steps.
                for (int i = 0; i < Processes.Count && partial.Count > 0; i++)
                {
                    if (!Alphabets[i].Contains(evt))
                    {
                        continue;
                    }
                    List<LTSConfiguration> extended = new List<LTSConfiguration>();
                    foreach (LTSConfiguration sofar in partial)
                    {
                        // The component steps from the valuation left by the components before it,
                        // so their updates take effect in component order.
                        foreach (LTSConfiguration step in Processes[i].MoveOneStep(new LTSConfiguration(Processes[i], null, null, sofar.GlobalEnv)))
                        {
                            if (step.Event == evt)
                            {
                                List<LTSProcessBase> next = new List<LTSProcessBase>(((Composition)sofar.Process).Processes);
                                next[i] = step.Process;
                                extended.Add(new LTSConfiguration(Replace(next), evt, null, step.GlobalEnv));
                            }
                        }
                    }
                    partial = extended;
                }
                steps.AddRange(partial);
            }
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = new HashSet<string>();
            foreach (LTSProcessBase process in Processes)
            {
                alphabet.UnionWith(process.GetAlphabets(visitedDefinitionRefs));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            return GlobalVariables(Processes);
        }

        /// <summary>
        /// Union of the components' variables without duplicates, in order of first appearance.
        /// </summary>
        public static List<string> GlobalVariables(List<LTSProcessBase> processes)
        {
            List<string> vars = new List<string>();
            foreach (LTSProcessBase process in processes)
            {
                foreach (string v in process.GetGlobalVariables())
                {
                    if (!vars.Contains(v))
                    {
                        vars.Add(v);
                    }
                }
            }
            return vars;
        }

        public override LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // The new composition registers its own ID, built from the cleared components.
            return new Composition(Processes.ConvertAll(p => p.ClearConstant(constMapping)), Synchronised);
        }

        public override LTSProcessBase GetTopLevelConcurrency(List<string> visitedDef)
        {
            return this;
        }

        public override AutomataBDD Encode(BDDEncoder encoder)
        {
            // All components share one encoder, so their variables and event numbers agree.
            return AutomataBDD.Compose(encoder, Processes.ConvertAll(p => p.Encode(encoder)), Synchronised);
        }

        public override string ToString()
        {
            // The text is built from component IDs, so two compositions of the same kind over the
            // same components get the same ProcessID.
            return (Synchronised ? "||(" : "|||(") + string.Join(",", Processes.ConvertAll(p => p.ProcessID.ToString())) + ")";
        }
    }
}
