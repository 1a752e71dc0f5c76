/*
 * Interleaving P ||| Q. Each step asks both branches for their own moves and lifts every move that
 * is not a terminate into a new Interleave, leaving the other branch unchanged. A branch's
 * terminate events are never passed on by themselves. A joint "terminate" into Stop is emitted
 * only when both branches offer one, and it is marked atomic if any of their terminates was
 * atomic.
 */
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.SCSP.Assertions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Ultility;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Ultility;
using System.Diagnostics;

namespace OBLAVIK.SCSP.LTS
{
	public sealed class Interleave : Process
	{
		public Process FirstProcess;
		public Process SecondProcess;


		public Interleave (Process first, Process second)
		{
			FirstProcess = first;
			SecondProcess = second;
			
			// The ID is built from the branches' ToString text rather than their ProcessIDs. It is
			// then registered through the data manager in the same way as in EventPrefix.
			ProcessID = FirstProcess.ToString () + "|||" + SecondProcess.ToString ();
			ProcessID = OBLAVIK.Common.Classes.Assertion.DataStore.DataManager.InitializeProcessID (ProcessID);
		}


		public override void MoveOneStep (Valuation GlobalEnv, List<Configuration> list)
		{
			Debug.Assert (list.Count == 0);
			//deal with termination
			bool bothTerminate = true;
			bool checkToBeAtomicTerminate = false;
			for (int j = 0; j < 2; j++)
			{
				Process interleavingBranch;
				if (j == 0)
				{
					interleavingBranch = FirstProcess;
				}
				else
				{
					interleavingBranch = SecondProcess;
				}
				
				List<Configuration> newList = new List<Configuration> ();
				interleavingBranch.MoveOneStep (GlobalEnv, newList);

				bool containsTerminate = false;
				for (int i = 0; i < newList.Count; i++)
				{
					Configuration newConfig = newList [i];

					if (newConfig.Event == "terminate")
					{
						containsTerminate = true;
						if (newConfig.IsAtomic)
						{
							checkToBeAtomicTerminate = true;
						}
						// A branch's own terminate is dropped from the result here and only counts
						// toward the joint termination below.
						continue;
					}

					if (AssertionBase.CalculateParticipatingProcess)
					{
						// The participant is recorded as the branch index: "0" for the first
						// branch and "1" for the second.
						newConfig.ParticipatingProcesses = new string[] {
							j.ToString ()
						};
					}

					Process newProcess;
					if (j == 0)
					{
						// Only the branch that moved is replaced. For example, if the first branch
						// does a and becomes P', the new process is P' ||| Q.
						newProcess = new Interleave ((Process) newConfig.Process, SecondProcess);
					}
					else
					{
						newProcess = new Interleave (FirstProcess, (Process) newConfig.Process);
					}

					newConfig.Process = newProcess;
					list.Add (newConfig);
				}

				if (!containsTerminate)
				{
					bothTerminate = false;
				}
			}

			if (bothTerminate)
			{
				// If, say, only the first branch can terminate, this is skipped and the list holds
				// just the second branch's other moves. The joint terminate lists both branches as
				// participants.
				Configuration newConfig = new Configuration (new Stop (), "terminate", GlobalEnv, false);
				if (checkToBeAtomicTerminate)
				{
					newConfig.IsAtomic = true;
				}
				if (AssertionBase.CalculateParticipatingProcess)
				{
					newConfig.ParticipatingProcesses = new string[2];
					for (int i = 0; i < 2; i++)
					{
						newConfig.ParticipatingProcesses [i] = i.ToString ();
					}
				}
				list.Add (newConfig);
			}

		}
		
		public override string ToString ()
		{
			return FirstProcess.ToString () + "|||" + SecondProcess.ToString ();
		}

		public override bool MustBeAbstracted ()
		{
			return false;
		}

			
		public override bool IsBDDEncodable ()
		{
			return true;
		}
		
		/// <summary>
		/// Returns itself without consulting visitedDef, so this node is the top-level concurrency.
		/// </summary>
		public override Process GetTopLevelConcurrency (List<string> visitedDef)
		{
			return this;
		}
	}
}
