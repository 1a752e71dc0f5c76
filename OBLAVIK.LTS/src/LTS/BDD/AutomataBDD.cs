using System.Collections.Generic;
using DecisionDiagrams;
using OBLAVIK.LTS.LTS;

namespace OBLAVIK.Common.Classes.SemanticModels.LTS.BDD
{
    /// <summary>
    /// The symbolic encoding of an LTS process: its initial states and its moves. A move is a
    /// relation over the current copies and the next copies of the variables it writes (a graph
    /// instance writes its state variable), labelled with an event number; every variable a move
    /// does not write keeps its value. Parallel composition joins the moves of an event shared by
    /// several components (their written variables should differ), interleaving keeps them apart.
    /// </summary>
    public sealed class AutomataBDD
    {
        public sealed class Move
        {
            public int Event;
            public DD Relation;
            public HashSet<string> Written;
        }

        public DD Initial;
        public List<Move> Moves = new List<Move>();

        public HashSet<int> Alphabet
        {
            get { return new HashSet<int>(Moves.ConvertAll(m => m.Event)); }
        }

        public static AutomataBDD Compose(BDDEncoder encoder, List<AutomataBDD> processes, bool synchronised)
        {
            AutomataBDD result = new AutomataBDD();
            result.Initial = encoder.Manager.True();
            List<HashSet<int>> alphabets = processes.ConvertAll(p => p.Alphabet);
            HashSet<int> joined = new HashSet<int>();
            for (int i = 0; i < processes.Count; i++)
            {
                result.Initial = encoder.Manager.And(result.Initial, processes[i].Initial);
                foreach (Move move in processes[i].Moves)
                {
                    bool shared = synchronised && encoder.Events[move.Event] != LTSProcessBase.TAU && alphabets.FindAll(a => a.Contains(move.Event)).Count > 1;
                    if (!shared)
                    {
                        result.Moves.Add(move);
                    }
                    else if (joined.Add(move.Event))
                    {
                        // one move of every component that knows the event, taken together
                        List<Move> together = new List<Move> { new Move { Event = move.Event, Relation = encoder.Manager.True(), Written = new HashSet<string>() } };
                        for (int j = 0; j < processes.Count; j++)
                        {
                            if (!alphabets[j].Contains(move.Event))
                            {
                                continue;
                            }
                            List<Move> extended = new List<Move>();
                            foreach (Move sofar in together)
                            {
                                foreach (Move other in processes[j].Moves.FindAll(m => m.Event == move.Event))
                                {
                                    HashSet<string> written = new HashSet<string>(sofar.Written);
                                    written.UnionWith(other.Written);
                                    extended.Add(new Move { Event = move.Event, Relation = encoder.Manager.And(sofar.Relation, other.Relation), Written = written });
                                }
                            }
                            together = extended;
                        }
                        result.Moves.AddRange(together);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The transition relation: some move, with its event, and every variable it does not
        /// write unchanged.
        /// </summary>
        public DD TransitionRelation(BDDEncoder encoder)
        {
            DD relation = encoder.Manager.False();
            foreach (Move move in Moves)
            {
                DD step = encoder.Manager.And(move.Relation, encoder.Event.Eq(move.Event));
                foreach (string name in encoder.VariableOrder)
                {
                    if (!move.Written.Contains(name))
                    {
                        step = encoder.Manager.And(step, encoder.Manager.Eq(encoder.Next(name), encoder.Current(name)));
                    }
                }
                relation = encoder.Manager.Or(relation, step);
            }
            return relation;
        }

        /// <summary>
        /// The reachable states (over the current copies), from the initial states with the global
        /// variables at their initial values.
        /// </summary>
        public DD ReachableStates(BDDEncoder encoder)
        {
            DDManager<BDDNode> m = encoder.Manager;
            DD transition = TransitionRelation(encoder);
            List<Variable<BDDNode>> current = new List<Variable<BDDNode>> { encoder.Event };
            Dictionary<Variable<BDDNode>, Variable<BDDNode>> rename = new Dictionary<Variable<BDDNode>, Variable<BDDNode>>();
            foreach (string name in encoder.VariableOrder)
            {
                current.Add(encoder.Variables[name][0]);
                rename.Add(encoder.Variables[name][1], encoder.Variables[name][0]);
            }
            VariableSet<BDDNode> quantified = m.CreateVariableSet(current.ToArray());
            VariableMap<BDDNode> nextToCurrent = m.CreateVariableMap(rename);

            DD reached = m.And(Initial, encoder.Initial());
            while (true)
            {
                DD image = m.Replace(m.Exists(m.And(reached, transition), quantified), nextToCurrent);
                DD extended = m.Or(reached, image);
                if (extended.Equals(reached))
                {
                    return reached;
                }
                reached = extended;
            }
        }

        /// <summary>
        /// The number of states in a set over the current copies.
        /// </summary>
        public static double CountStates(BDDEncoder encoder, DD states)
        {
            // the count is over every variable: the next copies and the event are free
            return encoder.Manager.SatCount(states) / System.Math.Pow(2, 32 * (encoder.VariableOrder.Count + 1));
        }
    }
}
