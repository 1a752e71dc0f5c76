/*
 * Models one service call from a caller role to a callee role over a list of channels, followed by
 * a continuation process. It runs in two steps. The uninvoked form fires Name!n once the step
 * supplies concrete channel values for Name, and produces an invoked copy whose channels and
 * continuation are bound to those values. That copy then fires Name?n and hands control to the
 * continuation. The other overrides rebuild or inspect the invocation by recursing into the
 * continuation, while the synthesis methods project it onto one role or pass channel names through
 * it.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
	public sealed class ServiceInvocation : ProcessBase
	{
		string Name;
		string Caller;
		string Callee;
		List<Expression> Channels;
		ProcessBase Process;

		/// <summary>
		/// False for the calling form and true for the copy made by MoveOneStep. It decides which
		/// event is enabled and which ProcessID the copy uses.
		/// </summary>
		public bool IsInvoked = false;
		string InvokedProcessID;

		public ServiceInvocation (string name, string caller, string callee, List<Expression> channels, ProcessBase process)
		{
			this.Name = name;
			this.Caller = caller;
			this.Callee = callee;
			this.Channels = channels;
			this.Process = process;
			// Two IDs are built from the same channels and continuation. The '!' form with the
			// caller is the ProcessID of the uninvoked invocation, and the '?' form with the
			// callee is kept for the copy that MoveOneStep marks as invoked.
			this.ProcessID = Specification.DataManager.InitializeProcessID (Name + "!(" + Caller + ",{" + Ultility.Ultility.PPStringList (Channels) + "})>" + Process.ProcessID);
			this.InvokedProcessID = Specification.DataManager.InitializeProcessID (Name + "?(" + Callee + ",{" + Ultility.Ultility.PPStringList (Channels) + "})>" + Process.ProcessID);
		}

		public override List<VM> MoveOneStep (VM eStep, string evt)
		{
			List<VM> nextTransitions = new List<VM> (1);
			if (this.IsInvoked == false) {
				string[] chValues;
				// No transition is possible unless the step maps this invocation's name to exactly
				// as many channel values as there are channels.
				if (eStep.ChannelDataMapping != null && eStep.ChannelDataMapping.ContainsKey (this.Name) == true) {
					chValues = eStep.ChannelDataMapping [this.Name];
					if (chValues.Length != this.Channels.Count) {
						return nextTransitions;
					}
				} else {
					return nextTransitions;
				}

				string eventName = this.Name + "!" + chValues.Length;

				// A null evt accepts any event; otherwise only a matching event name gives a
				// transition. For a name pay with one channel the event is pay!1.
				if (evt != null && evt != eventName) {
					return nextTransitions;
				}

				Dictionary<string, string> nextConstMapping = new Dictionary<string, string> ();
				List<Expression> nextChannels = new List<Expression> ();
				// Each formal channel, keyed by its string form, is paired with the value at the
				// same index. For example, channel c with value ch1 maps c to ch1 and becomes
				// Variable ch1 in the copy.
				for (int i = 0; i < this.Channels.Count; i++) {
					Expression channel = this.Channels [i];

					nextConstMapping.Add (channel.ToString (), chValues [i]);
					nextChannels.Add (new Variable (chValues [i]));
				}

				ServiceInvocation invokedServiceInvocation = new ServiceInvocation (Name, Caller, Callee, nextChannels, Process.InstantiateChannels (new Dictionary<string, DefinitionRef> (), nextConstMapping));
				invokedServiceInvocation.IsInvoked = true;
				// The invoked copy takes the invoked ID built from the concrete channels and the
				// instantiated continuation.
				invokedServiceInvocation.ProcessID = invokedServiceInvocation.InvokedProcessID;
				VM nextStep = new VM (invokedServiceInvocation, eventName, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
				nextTransitions.Add (nextStep);
			} else {
				// Once invoked, the step takes Name?n and the next state is the continuation
				// itself, with the rest of the step data passed along unchanged.
				string eventName = this.Name + "?" + this.Channels.Count;
				if (evt != null && evt != eventName) {
					return nextTransitions;
				}

				VM nextStep = new VM (this.Process, eventName, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
				nextTransitions.Add (nextStep);
			}

			return nextTransitions;
		}

		public override string ToString ()
		{
			return "(" + Name + "(" + Caller + "," + Callee + ",{" + Ultility.Ultility.PPStringList (Channels) + "})->" + Process.ToString () + ")";
		}

		/// <summary>
		/// Get all global variables involved with a process expression
		/// </summary>
		/// <param name="visitedDef">Defintions that are already visited.</param>
		/// <returns></returns>
		public override List<string> GetGlobalVariables (List<string> visitedDef)
		{
			List<string> globalVariables = Process.GetGlobalVariables (visitedDef);

			return globalVariables;
		}

		/// <summary>
		/// Get the event enabled by this service invocation: the invoking event before the invocation, the invoked event after it.
		/// </summary>
		/// <param name="eStep">Information on the current step</param>
		/// <returns></returns>
		public override List<string> GetEnabled (VM eStep)
		{
			List<string> events = new List<string> (1);

			if (this.IsInvoked == true) {
				events.Add (this.Name + "?" + this.Channels.Count);
			} else {
				events.Add (this.Name + "!" + this.Channels.Count);
			}

			return events;
		}

		/// <summary>
		/// Get the current events, which are the enabled events.
		/// </summary>
		/// <param name="eStep">Information on the current step</param>
		/// <returns></returns>
		public override List<string> GetCurrentEvents (VM eStep)
		{
			return GetEnabled (eStep);
		}

		/// <summary>
		/// With needClone false, this invocation and its channel list are rewritten in place and
		/// returned. Otherwise the channels and continuation are cleared into a new invocation and
		/// this one is left untouched.
		/// </summary>
		public override ProcessBase ClearConstant (List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
		{
			if (needClone == false) {
				this.Process = this.Process.ClearConstant (avoidsVars, constMapping, needClone);

				for (int i = 0; i < this.Channels.Count; i++) {
					this.Channels [i] = this.Channels [i].ClearConstant (avoidsVars, constMapping, needClone);
				}
				return this;
			} else {

				List<Expression> cloneChannels = new List<Expression> (this.Channels.Count);
				for (int i = 0; i < this.Channels.Count; i++) {
					cloneChannels.Add (this.Channels [i].ClearConstant (avoidsVars, constMapping, needClone));
				}

				ServiceInvocation service = new ServiceInvocation (this.Name, this.Caller, this.Callee, cloneChannels, this.Process.ClearConstant (avoidsVars, constMapping, needClone));
				return service;
			}
		}

		/// <summary>
		/// This method is different from the ClearConstant method. This method also incorporate
		/// process parameter passing. A formal parameter is translated into an actual parameter.
		/// For example, Process x(i) = a -> x(i + 1) and suppose x(1) is called. The formal
		/// parameter i will be replaced by actual parameter 1, after instantiating, the above
		/// process becomes Process x(1) = a -> x(1 + 1) and there is no parameter at all. 
		/// </summary>
		/// <param name="avoidsVars"></param>
		/// <param name="constMapping"></param>
		/// <returns></returns>
		public override ProcessBase Instantiate (List<string> avoidsVars, Dictionary<string, Expression> constMapping)
		{
			// Channels are always cloned here, because ClearConstant is called with needClone
			// true, so the result shares no channel list with this invocation.
			ProcessBase instantiatedSequence = this.Process.Instantiate (avoidsVars, constMapping);

			List<Expression> cloneActualVars = new List<Expression> (this.Channels.Count);
			for (int i = 0; i < this.Channels.Count; i++) {
				cloneActualVars.Add (this.Channels [i].ClearConstant (avoidsVars, constMapping, true));
			}

			ServiceInvocation service = new ServiceInvocation (this.Name, this.Caller, this.Callee, cloneActualVars, instantiatedSequence);

			return service;
		}

		public override ProcessBase InstantiateChannels (Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
		{
			ProcessBase instantiatedProcess = this.Process.InstantiateChannels (visitedDef, channels);
			List<Expression> clonedChannels = new List<Expression> ();
			// Only channels whose string form is a key in the map are replaced by a Variable of
			// the mapped name. The rest are reused as the same expression objects.
			foreach (Expression channel in Channels) {
				if (channels.ContainsKey (channel.ToString ()) == true) {
					clonedChannels.Add (new Variable (channels [channel.ToString ()]));
				} else {
					clonedChannels.Add (channel);
				}
			}

			ServiceInvocation service = new ServiceInvocation (this.Name, this.Caller, this.Callee, clonedChannels, instantiatedProcess);
			return service;
		}

		public override List<string> GetInitialRole (List<string> visitedDef)
		{
			List<string> roles = new List<string> (1);
			roles.Add (Caller);
			return roles;
		}

		public override void GetAllRoles (List<string> visitedDef, List<string> roles)
		{
			if (!roles.Contains (Caller)) {
				roles.Add (Caller);
			}
			if (!roles.Contains (Callee)) {
				roles.Add (Callee);
			}

			Process.GetAllRoles (visitedDef, roles);
		}

		public override bool IsStronglyConnected (List<string> visitedDef, string initRole, string endRole)
		{
			// A null initRole accepts any caller. Otherwise the chain breaks unless this call
			// starts from that role, and the check then continues from the callee.
			if (initRole != null && initRole != Caller) {
				return false;
			}

			return Process.IsStronglyConnected (visitedDef, Callee, endRole);
		}

		public override ProcessBase ForwardSynthesize (Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
		{
			// The map is copied so the caller's map stays unchanged. The first channel is recorded
			// under both Caller->Callee and Callee->Caller, replacing any earlier entry, so at
			// least one channel is needed.
			Dictionary<string, string> nextChannels = new Dictionary<string, string> (channels);
			string key = Caller + "->" + Callee;
			if (nextChannels.ContainsKey (key)) {
				nextChannels.Remove (key);
			}
			nextChannels.Add (key, Channels [0].ToString ());

			key = Callee + "->" + Caller;
			if (nextChannels.ContainsKey (key)) {
				nextChannels.Remove (key);
			}
			nextChannels.Add (key, Channels [0].ToString ());

			ProcessBase nextProcess = Process.ForwardSynthesize (definitionDatabase, visitedDef, nextChannels, Callee, endRole);

			nextProcess = new ServiceInvocation (Name, Caller, Callee, Channels, nextProcess);

			// When the previous step ended at another role, the result goes through
			// Choreography.ConnectRoles with the map as it was before this call.
			if (initRole != null && Caller != initRole) {
				nextProcess = Choreography.ConnectRoles (initRole, Caller, channels, nextProcess);
			}

			return nextProcess;
		}

		public override ProcessBase GenerateOrchestrationProcess (List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
		{
			ProcessBase orchestratedProcess = Process.GenerateOrchestrationProcess (visitedDef, role, variableCount, synthesisDefinitions);

			// Roles that take no part in this call see only the projected continuation. The caller
			// gets a ServiceInvoking and the callee a ServiceInvoked, and only the callee branch
			// increases variableCount.
			if (Caller != role && Callee != role) {
				return orchestratedProcess;
			}

			List<string> chans = new List<string> ();
			foreach (Expression channel in Channels) {
				chans.Add (channel.ToString ());
			}

			if (Caller == role) {
				ServiceInvoking invoking = new ServiceInvoking (Name, chans.ToArray (), orchestratedProcess, Caller);

				return invoking;
			} else {
				variableCount.Value = variableCount.Value + 1;
				ServiceInvoked invoked = new ServiceInvoked (Name, chans.ToArray (), orchestratedProcess, Callee);

				return invoked;
			}
		}

		public override bool SetCutNumber (List<string> visitedDef)
		{
			return Process.SetCutNumber (visitedDef);
		}

		public override bool MustBeAbstracted (List<string> visitedDef)
		{
			return Process.MustBeAbstracted (visitedDef);
		}
	}
}
