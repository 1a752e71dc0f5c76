using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Checks one strongly connected component found by a TarjanThread for a fair accepting loop,
    /// with the same rules as the sequential search of AssertionLTL, on a pool thread.
    /// The constructor runs on the TarjanThread: it copies the component's edges and accepting
    /// marks and reads from the model steps everything the fairness rules need, so the check
    /// itself touches nothing the search is still changing. When done, FairSCC holds the fair
    /// component (null if there is none) and ReturnAction is raised.
    /// </summary>
    public class FairThread
    {
        private sealed class StepInfo
        {
            public string Event;
            public bool IsDeadLock;
            public List<string> Enabled;
            public List<string> Current;
            public List<string> StrongLive;
            public List<string> WeakLive;
            public List<string> StrongFair;
            public List<string> WeakFair;
            public string Hashed;
            public List<string> NextHashed;
        }

        private List<int> SCC;
        private Dictionary<int, StepInfo> Info = new Dictionary<int, StepInfo>();
        private FairnessType FairnessType;
        private Dictionary<int, List<int>> OutgoingTransitionTable;
        private StringHashTable BuchiFairTable;

        /// <summary>
        /// The steps of the model by ID and the search stack that leads to the component, for the
        /// counterexample.
        /// </summary>
        public Dictionary<int, VM> SCC2EventStepMapping;
        public Stack<EventBAPair> TaskStack;

        // The fair accepting component found; null when none was found.
        public List<int> FairSCC;

        public event ReturnEvent ReturnAction;

        public FairThread(List<int> scc, FairnessType type, Dictionary<int, List<int>> outgoing, StringHashTable buchiFair, Dictionary<int, VM> sccMapping, Stack<EventBAPair> taskStack)
        {
            SCC = scc;
            FairnessType = type;
            OutgoingTransitionTable = CopyEdges(scc, outgoing);
            BuchiFairTable = CopyAccepting(scc, buchiFair);
            SCC2EventStepMapping = sccMapping;
            TaskStack = taskStack;
            foreach (int id in scc)
            {
                VM vm = sccMapping[id];
                StepInfo info = new StepInfo();
                info.Event = vm.Event;
                info.IsDeadLock = vm.IsDeadLock;
                switch (type)
                {
                    case FairnessType.NO_FAIRNESS:
                        info.StrongLive = vm.GetStrongLiveEvents();
                        info.WeakLive = vm.GetWeakLiveEvents();
                        info.StrongFair = vm.GetStrongFairEvents();
                        info.WeakFair = vm.GetWeakFairEvents();
                        break;
                    case FairnessType.GLOBAL_FAIRNESS:
                        info.Hashed = vm.ToStateHashedString();
                        info.NextHashed = new List<string>();
                        foreach (VM next in vm.MakeOneMove(null))
                            info.NextHashed.Add(next.ToStateHashedString());
                        break;
                    default:
                        info.Enabled = vm.GetEnabled();
                        info.Current = vm.GetCurrentEvents();
                        break;
                }
                Info.Add(id, info);
            }
        }

        private static Dictionary<int, List<int>> CopyEdges(List<int> scc, Dictionary<int, List<int>> outgoing)
        {
            Dictionary<int, List<int>> copy = new Dictionary<int, List<int>>(scc.Count);
            foreach (int id in scc)
                copy.Add(id, new List<int>(outgoing[id]));
            return copy;
        }

        private static StringHashTable CopyAccepting(List<int> scc, StringHashTable buchiFair)
        {
            StringHashTable copy = new StringHashTable(scc.Count);
            foreach (int id in scc)
            {
                if (buchiFair.ContainsKey(id.ToString()))
                    copy.Add(id.ToString());
            }
            return copy;
        }

        public void FairModelChecking(object o)
        {
            FairSCC = null;
            IsFair(new List<int>(SCC));
            if (ReturnAction != null)
                ReturnAction(this);
        }

        private bool IsFair(List<int> scc)
        {
            switch (FairnessType)
            {
                case FairnessType.NO_FAIRNESS:
                    return IsFairUnderNoFairness(scc);
                case FairnessType.GLOBAL_FAIRNESS:
                    return IsGlobalFair(scc);
                case FairnessType.STRONG_FAIRNESS:
                    return IsStrongFair(scc);
                case FairnessType.WEAK_FAIRNESS:
                    return IsWeakFair(scc);
                default:
                    return false;
            }
        }

        private bool Accepting(int id)
        {
            return BuchiFairTable.ContainsKey(id.ToString());
        }

        /// <summary>
        /// The events taken inside the component, without terminate and τ; a lone deadlock state
        /// takes none.
        /// </summary>
        private List<string> EventsIn(List<int> scc, bool skipTerminateAndTau)
        {
            List<string> events = new List<string>();
            foreach (int id in scc)
            {
                StepInfo info = Info[id];
                if (skipTerminateAndTau && (info.Event == ProcessBase.TERMINATION || info.Event == Event.TAU_STRING))
                    continue;
                if ((scc.Count > 1 || !info.IsDeadLock) && !events.Contains(info.Event))
                    events.Add(info.Event);
            }
            return events;
        }

        private bool IsFairUnderNoFairness(List<int> scc)
        {
            if (!scc.Exists(Accepting))
                return false;

            List<string> eventInSCC = EventsIn(scc, false);
            List<string> strongLive = new List<string>(Info[scc[0]].StrongLive);
            List<string> strongFair = new List<string>(Info[scc[0]].StrongFair);
            List<string> weakLive = new List<string>(Info[scc[0]].WeakLive);
            List<string> weakFair = new List<string>(Info[scc[0]].WeakFair);
            for (int i = 1; i < scc.Count; i++)
            {
                StepInfo info = Info[scc[i]];
                Ultility.Ultility.Union(strongLive, info.StrongLive);
                Ultility.Ultility.Union(strongFair, info.StrongFair);
                weakLive = Ultility.Ultility.Intersect(weakLive, info.WeakLive);
                weakFair = Ultility.Ultility.Intersect(weakFair, info.WeakFair);
            }

            // Weak fair and weak live events enabled all along must be taken in the loop.
            if (!weakFair.TrueForAll(eventInSCC.Contains) || !weakLive.TrueForAll(eventInSCC.Contains))
                return false;

            // Strong fair or live events never taken: the states where they are fair or live are
            // dropped and what is left is searched again.
            List<string> notTaken = strongFair.FindAll(delegate(string e) { return !eventInSCC.Contains(e); });
            notTaken.AddRange(strongLive.FindAll(delegate(string e) { return !eventInSCC.Contains(e); }));
            if (notTaken.Count == 0)
            {
                FairSCC = scc;
                return true;
            }

            scc.RemoveAll(delegate(int id)
            {
                return notTaken.Exists(delegate(string e) { return Info[id].StrongLive.Contains(e) || Info[id].StrongFair.Contains(e); });
            });
            return scc.Count > 0 && TarjanModelChecking2(scc);
        }

        /// <summary>
        /// Only a closed component qualifies: every recorded edge stays inside it and every step
        /// the model can take is recorded.
        /// </summary>
        private bool IsGlobalFair(List<int> scc)
        {
            foreach (int id in scc)
            {
                List<int> outList = OutgoingTransitionTable[id];
                if (!outList.TrueForAll(scc.Contains))
                    return false;

                foreach (string next in Info[id].NextHashed)
                {
                    if (!outList.Exists(delegate(int t) { return Info[t].Hashed == next; }))
                        return false;
                }
            }

            if (!scc.Exists(Accepting))
                return false;

            FairSCC = scc;
            return true;
        }

        private bool IsStrongFair(List<int> scc)
        {
            if (!scc.Exists(Accepting))
                return false;

            List<string> eventInSCC = EventsIn(scc, true);

            // States enabling an event never taken in the loop are dropped and the rest is
            // searched again.
            List<int> neverSchedule = scc.FindAll(delegate(int id) { return !Info[id].Enabled.TrueForAll(eventInSCC.Contains); });
            if (neverSchedule.Count == 0)
            {
                FairSCC = scc;
                return true;
            }

            scc.RemoveAll(neverSchedule.Contains);
            return scc.Count > 0 && TarjanModelChecking2(scc);
        }

        private bool IsWeakFair(List<int> scc)
        {
            if (!scc.Exists(Accepting))
                return false;

            List<string> eventInSCC = EventsIn(scc, true);

            // Events enabled in every state of the loop must be taken in it.
            List<string> alwaysEnabled = Info[scc[0]].Enabled;
            for (int i = 1; i < scc.Count && alwaysEnabled.Count > 0; i++)
                alwaysEnabled = Ultility.Ultility.Intersect(alwaysEnabled, Info[scc[i]].Current);

            if (!alwaysEnabled.TrueForAll(eventInSCC.Contains))
                return false;

            FairSCC = scc;
            return true;
        }

        /// <summary>
        /// Tarjan search limited to the given states and their edges, starting from the first;
        /// each nontrivial component found goes back to IsFair.
        /// </summary>
        private bool TarjanModelChecking2(List<int> scc)
        {
            List<int> component = new List<int>();
            Dictionary<int, int> search = new Dictionary<int, int>();
            Dictionary<int, int> low = new Dictionary<int, int>();
            Stack<int> backTraceStack = new Stack<int>();
            HashSet<int> onComponent = new HashSet<int>();
            Stack<int> intStack = new Stack<int>();
            int index = 0;

            // Every state of the set is a start point, so components the first state does not
            // reach are searched too.
            foreach (int start in scc)
            {
                if (search.ContainsKey(start))
                    continue;
                intStack.Push(start);
                do
                {
                    int peek = intStack.Peek();
                    List<int> outgoing = OutgoingTransitionTable[peek];
                    if (!search.ContainsKey(peek))
                    {
                        search.Add(peek, index);
                        index++;
                    }

                    int unvisited = outgoing.FindIndex(delegate(int t) { return scc.Contains(t) && !search.ContainsKey(t); });
                    if (unvisited >= 0)
                    {
                        intStack.Push(outgoing[unvisited]);
                        continue;
                    }

                    low[peek] = search[peek];
                    bool hasSelfLoop = false;
                    foreach (int next in outgoing)
                    {
                        if (!scc.Contains(next))
                            continue;
                        if (next == peek)
                            hasSelfLoop = true;
                        if (!onComponent.Contains(next))
                            low[peek] = Math.Min(low[peek], search[next] > search[peek] ? low[next] : search[next]);
                    }

                    intStack.Pop();
                    if (low[peek] == search[peek])
                    {
                        component.Add(peek);
                        onComponent.Add(peek);
                        while (backTraceStack.Count > 0 && search[backTraceStack.Peek()] > search[peek])
                        {
                            int member = backTraceStack.Pop();
                            component.Add(member);
                            onComponent.Add(member);
                        }

                        if (outgoing.Count == 0 || component.Count > 1 || hasSelfLoop)
                        {
                            if (IsFair(component))
                                return true;
                        }
                        component = new List<int>();
                    }
                    else
                    {
                        backTraceStack.Push(peek);
                    }
                } while (intStack.Count > 0);
            }
            return false;
        }
    }
}
