/*
 * Prefix process e -> P. Its only transition performs the event and continues as the stored
 * process. It leaves abstraction and BDD questions to that continuation.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using System.Diagnostics;

namespace OBLAVIK.SCSP.LTS
{
	public sealed class EventPrefix : Process
	{
		public string Event;
		public Process Process;

		
		public EventPrefix (string e, Process process)
		{
			Event = e;
			Process = process;
			
			// The ID joins the event and the continuation's ID, so event "a" before a process with
			// ID "P" gives "a>P". The value returned by the data manager's InitializeProcessID
			// then replaces it.
			ProcessID = Event + ">" + Process.ProcessID;
			ProcessID = OBLAVIK.Common.Classes.Assertion.DataStore.DataManager.InitializeProcessID (ProcessID);
		}

		public override void MoveOneStep (Valuation GlobalEnv, List<Configuration> list)
		{
			// Callers must pass an empty list, and exactly one configuration is added to it.
			Debug.Assert (list.Count == 0);

			list.Add (new Configuration (Process, Event, GlobalEnv, false));
		}
		
		public override string ToString ()
		{
			return "(" + Event + "->" + Process.ToString () + ")";
		}
		
		public override bool MustBeAbstracted ()
		{
			return Process.MustBeAbstracted ();
		}

		public override bool IsBDDEncodable ()
		{
			return Process.IsBDDEncodable ();
		}
	}
}
