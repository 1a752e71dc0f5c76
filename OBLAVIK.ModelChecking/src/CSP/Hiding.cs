/*
 * Wraps a process and hides a set of events, so hidden events show up as the silent event τ and
 * drop out of the alphabet and the fairness queries. Each successor produced by stepping is
 * wrapped in a new Hiding with the same alphabet, so the hiding stays in force along the path. The
 * constructor flattens nested hidings by merging their event collections. Queries on variables,
 * channels and name conflicts pass straight through to the inner process.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.CSP;

namespace OBLAVIK.ModelChecking.CSP
{
	public sealed class Hiding : ProcessBase
	{
		public ProcessBase Process; //(\ ~{a,b})

		EventCollection HidingAlphabets;

		public Hiding(ProcessBase process, EventCollection alphabets)
		{
			// Nested hiding is flattened, e.g. (P \ {a}) \ {b} becomes P \ {a,b}; the merged
			// collection has no duplicates, and its ID is rebuilt from its contents.
			if (process is Hiding)
			{
				//Optimize if the nested process is hiding
				this.Process = (process as Hiding).Process;
				this.HidingAlphabets = new EventCollection();
				this.HidingAlphabets.AddRange((process as Hiding).HidingAlphabets);
				foreach (Event e in alphabets)
				{
					if (!this.HidingAlphabets.Contains(e))
						this.HidingAlphabets.Add(e);
				}
				this.HidingAlphabets.ProcessID = "{" + Ultility.Ultility.PPStringList(this.HidingAlphabets) + "}";

			}
			else
			{
				Process = process;
				this.HidingAlphabets = alphabets;
			}

			// The ID joins the inner process ID with the hidden events' ID, so two hidings over
			// the same process but different alphabets get different IDs.
			this.ProcessID = "\\" + Process.ProcessID + "=" + HidingAlphabets.ProcessID;
		}

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            Process.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }

		/// <summary>
		/// Passes down the caller's hidden events together with this alphabet, so the inner process
		/// sees every event hidden above it, and wraps each result again.
		/// </summary>
		public override List<VM> AmpleTau(VM eStep, List<string> hidingEvents, List<string> procPath, bool returnOnlyIfPORApplicable)
		{
			List<string> joinedHidings = new List<string>();
			joinedHidings.AddRange(hidingEvents);
			joinedHidings.AddRange(HidingAlphabets.GetAllEvents());

			List<VM> processes = Process.AmpleTau(eStep, joinedHidings, procPath, returnOnlyIfPORApplicable);			
			for (int i = 0; i < processes.Count; i++)
			{
				VM subVM = processes[i];
				Hiding p = new Hiding(subVM.Process, HidingAlphabets);
				subVM.Process = p;
				processes[i] = subVM;
			}
			return processes;
		}

		/// <summary>
		/// Three modes: null returns all moves with hidden events renamed to τ, "τ" returns only
		/// silent moves, and any other name returns moves on that visible event.
		/// </summary>
		public override List<VM> MoveOneStep(VM eStep, string evt)
		{
			//Evt is null, all available transitions

			if (evt == null)
			{
				List<VM> processes = Process.MoveOneStep(eStep, evt);
				for (int i = 0; i < processes.Count; i++)
				{
					VM subVM = processes[i];
					if (HidingAlphabets.ContainEventName(subVM.Event))
					{
						// The original name is kept in HidenEvent before the move is shown as τ.
						subVM.HidenEvent = subVM.Event;
						subVM.Event = "τ";
					}

					Hiding p = new Hiding(subVM.Process, HidingAlphabets);
					subVM.Process = p;
					processes[i] = subVM;
				}

				return processes;
			}
			else if (evt == "τ")
			{
				// Asks for all moves and keeps only those that are hidden here or already τ; the
				// rest are dropped.
				List<VM> processes = Process.MoveOneStep(eStep, null);

				//remove unwanted
				//look for all the subVMs being tau and the event is in the hiding list
				List<VM> unwanted = new List<VM>();
				for (int i = 0; i < processes.Count; i++)
				{
					VM subVM = processes[i];
					if (HidingAlphabets.ContainEventName(subVM.Event) || subVM.Event == "τ")
					{
						subVM.HidenEvent = subVM.Event;
						subVM.Event = "τ";
							
						Hiding p = new Hiding(subVM.Process, HidingAlphabets);
						subVM.Process = p;
						processes[i] = subVM;
					}
					else
					{
						unwanted.Add(subVM);
					}
				}

				foreach (VM vm in unwanted)
					processes.Remove(vm);

				return processes;
			}
			else
			{
				//when the evt is not null and not tau, some eveAnts may be tau because of applying PORs.
				if (HidingAlphabets.ContainEventName(evt))
				{
					// A hidden event is visible from outside only as τ, so asking for it by name
					// yields no moves.
					return new List<VM>(0);
				}
				else
				{
					//unconcerned event
					//But some of the tau before an actual event might not be hiding, which they are, we abstract it anyway.
					List<VM> processes = Process.MoveOneStep(eStep, evt);
					
					for (int i = 0; i < processes.Count; i++)
					{
						VM subVM = processes[i];
						Hiding p = new Hiding(processes[i].Process, HidingAlphabets);
						subVM.Process = p;
						processes[i] = subVM;
					}
					return processes;
				}
			}
        }

		/// <summary>
		/// Hidden events are reported as one τ, and visible names are listed once each.
		/// </summary>
		public override List<string> GetEnabled(VM eStep)
		{
			List<string> events = Process.GetEnabled(eStep);

			List<string> unhidenEvents = new List<string>(events.Count);
			foreach (string evt in events)
			{
				if (!HidingAlphabets.ContainEventName(evt))
				{
					if (!unhidenEvents.Contains(evt))
						unhidenEvents.Add(evt);
				}
				else
				{
					if (!unhidenEvents.Contains("τ"))
						unhidenEvents.Add("τ");
				}

			}
			return unhidenEvents;
		}

		/// <summary>
		/// Hidden events are dropped here and no τ is put in their place.
		/// </summary>
		public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
		{
			List<string> events = Process.GetFairEvents(eStep, isWeak, isLive);

			List<string> unhidenEvents = new List<string>(events.Count);
			foreach (string evt in events)
			{
				if (!HidingAlphabets.ContainEventName(evt))
					unhidenEvents.Add(evt);
			}
			return unhidenEvents;
		}

		/// <summary>
		/// Hidden events map to a single τ, while visible names are copied as they come, duplicates
		/// included.
		/// </summary>
		public override List<string> GetCurrentEvents(VM eStep)
		{
			List<string> events = Process.GetCurrentEvents(eStep);

			List<string> unhidenEvents = new List<string>(events.Count);
			foreach (string evt in events)
			{
				if (!HidingAlphabets.ContainEventName(evt))
					unhidenEvents.Add(evt);
				else
				{
					if (!unhidenEvents.Contains("τ"))
						unhidenEvents.Add("τ");
				}
			}
			return unhidenEvents;
		}

		public override string ToString()
		{
			return "(" + Process.ToString() + " \\ {" + Ultility.Ultility.PPStringList(HidingAlphabets) + "})";
		}

		public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
		{
			List<string> events = Process.GetAlphabets(visitedDefinitionRefs);

			int i = 0;
			// The index does not advance after a removal, because the next element has moved into
			// slot i. Earlier entries are all visible, so Remove deletes the one at i. The list
			// returned by the inner process is changed in place.
			while (i < events.Count)
			{
				string evt = events[i];
				if (HidingAlphabets.ContainEventName(evt))
				{
					events.Remove(evt);
				}
				else
				{
					i++;
				}
			}

			return events;

		}

		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			return Process.GetGlobalVariables(visitedDef);
		}

		public override List<string> GetChannels(List<string> visitedDef)
		{
			return Process.GetChannels(visitedDef);
		}

		/// <summary>
		/// In-place mode updates the inner process and the hidden collection and returns this;
		/// clone mode builds a new Hiding from cleared copies.
		/// </summary>
		public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expressions.ExpressionClass.Expression> constMapping, bool needClone)
		{
			if (!needClone)
			{
				Process = Process.ClearConstant(avoidsVars, constMapping, needClone);
				HidingAlphabets.ClearConstant(avoidsVars, constMapping, needClone);
				return this;
			}

			Hiding r = new Hiding(Process.ClearConstant(avoidsVars, constMapping, needClone), HidingAlphabets.ClearConstant(avoidsVars, constMapping, needClone));
			return r;
		}


		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression> constMapping, DataManagerBase dataManager)
		{
			ProcessBase innerpc = Process.Instantiate(avoidsVars, constMapping, dataManager);
			EventCollection newHeild = HidingAlphabets.Instantiate(avoidsVars, constMapping, dataManager);

			// Going through the constructor flattens the result again if the inner process
			// instantiates to a Hiding.
			return new Hiding(innerpc, newHeild);
		}
    }
}
