/*
 * Treats a list of VM states as one node: the constructor sorts the members, builds StateString
 * from their IDs and caches each member's enabled events, per member and as a union. MakeOneMove
 * steps every member that enables an event and collects the distinct successors into a new node,
 * while TraceRefines and Refuses compare an outside list of enabled events with the caches. Copies
 * of this struct share the same lists and dictionary.
 */
using System;
using System.Text;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.CSP;

namespace OBLAVIK.ModelChecking.ModelChecking.Concole
{
    struct NormalizedState
    {
        public List<VM> States;
        public bool IsDivergence;
        public string StateString;

        /// <summary>
        /// Enabled events of each member, at the same index as States; only the two-argument
        /// constructor fills it.
        /// </summary>
        List<List<string>> EnabledS;
        /// <summary>
        /// Union of the members' enabled events other than "τ"; only the keys are consulted.
        /// </summary>
        Dictionary<string, bool> EnabledEvents;

        public NormalizedState(List<VM> states, bool isDiv)
        {
            this.States = states;
            this.IsDivergence = isDiv;

            EnabledS = new List<List<string>>(states.Count);
            EnabledEvents = new Dictionary<string, bool>(states.Count * 5);

            // List.Sort works in place on the caller's list, since States holds the same
            // reference; sorting gives the same StateString for the same members in any input
            // order.
            States.Sort(new Comparison<VM>(VM.CompareVM));

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < States.Count; i++)
            {
                // For members with IDs 4 and 9 in sorted order the key becomes "~4~9".
                sb.Append("~" + States[i].ID);
            }

            StateString = sb.ToString();


            for (int i = 0; i < states.Count; i++)
            {
                List<string> enabled = states[i].GetEnabled(new List<string>(0), new List<string>(0));
                EnabledS.Add(enabled);

                foreach (string E in enabled)
                {
                    if (E != "τ" && !EnabledEvents.ContainsKey(E))
                        EnabledEvents.Add(E, false);
                }
            }
        }

        /// <summary>
        /// Used by MakeOneMove: it sorts and builds the key but leaves both caches empty and
        /// IsDivergence false.
        /// </summary>
        public NormalizedState(List<VM> states)
        {
            this.States = states;
            this.IsDivergence = false;

            EnabledS = new List<List<string>>(0);
            EnabledEvents = new Dictionary<string, bool>(0);

            States.Sort(new Comparison<VM>(VM.CompareVM));

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < States.Count; i++)
            {
                sb.Append("~" + States[i].ID);
            }

            StateString = sb.ToString();
        }

        public NormalizedState MakeOneMove(string evt)
        {
            // Stepping on "τ" returns a copy of this node unchanged.
            if (evt == "τ")
                return this;

            List<VM> list = new List<VM>(1000);
            Dictionary<int, bool> addedList = new Dictionary<int, bool>(1000);

            for (int i = 0; i < States.Count; i++)
            {
                if (EnabledS[i].Contains(evt))
                {
                    List<VM> newStates = States[i].MakeOneMove(evt);

                    foreach (VM vm in newStates)
                    {
                        if (!addedList.ContainsKey(vm.StepID()))
                        {
                            list.Add(vm);
                            addedList.Add(vm.ID, false);
                        }
                    }
                }
            }

            NormalizedState newState = new NormalizedState(list);
            return newState;
        }

        /// <summary>
        /// Returns the first event in enabled, skipping "τ" and "√", that no member enables, or
        /// null; for a union {a, b} and enabled [τ, a, c] the result is "c".
        /// </summary>
        public string TraceRefines(List<string> enabled)
        {
            for (int i = 0; i < enabled.Count; i++)
            {
                string temp = enabled[i];

                if (temp == "τ" || temp == "√")
                    continue;


                if (!EnabledEvents.ContainsKey(temp))
                    return temp;
            }

            return null;
        }

        /// <summary>
        /// True once one member's events, "τ" aside, all appear in enabled; a member enabling [a,
        /// τ] against enabled [a, b] gives true, and no members gives false.
        /// </summary>
        public bool Refuses(List<string> enabled)
        {
            for (int j = 0; j < EnabledS.Count; j++)
            {
                List<string> list = EnabledS[j];

                if (enabled.Count + 1 < list.Count)
                    continue;


                bool allExist = true;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] == "τ")
                        continue;


                    if (!enabled.Contains(list[i]))
                    {
                        allExist = false;
                        break;
                    }
                }

                if (allExist)
                    return true;
            }

            return false;
        }
    }
}
