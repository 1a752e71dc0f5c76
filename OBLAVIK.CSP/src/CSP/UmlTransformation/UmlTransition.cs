/*
 * Builds the CSP process for a UML transition: the target's process, preceded by effect, exit
 * actions and a named event. Transform gets the target process from the target vertex's own
 * Transform. CreateTransition then adds effects, parses the guard text into an expression for the
 * event label, and picks a layout. Transitions with sourceChange set, which were built with an
 * originalSource and originalTarget, go through the composite or orthogonal helpers. The
 * orthogonal helpers wrap the body in channel outputs to the other regions and record the channel
 * on the source state. Static anonymous-channel counters are shared by all transitions and restart
 * only through Reset.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.UmlTransformation
{	
	/// <summary>
	/// A named trigger; its Name becomes the transition's event, taking precedence over the
	/// transition's own name.
	/// </summary>
	public class Trigger : UmlElement	
	{
		private Transition transition;
		
		public Trigger(string id, string name, Transition transition)
			: base(id, name)
		{
			this.transition = transition;
		}
		
		public Transition Transition
		{
			get
			{
				return this.transition;
			}		
			set
			{
				this.transition = value;
			}		
		}
	}

	/// <summary>
	/// Built either from ids, with the vertices set later, or fully from another transition's parts
	/// with sourceChange and the original endpoints.
	/// </summary>
	public class Transition : UmlElement
	{
		public enum TransitionKind{
			t_external,
			t_internal,
			t_local
		}
		private TransitionKind kind = TransitionKind.t_external;
		
		private Trigger trigger;
		
		private Constraint guard;
		
		private List<Action> effect = new List<Action>();

		private Vertex source;
		
		private Vertex target;
		private Region container;
        private CSPProcess exitProcess = new Skip();
        /// <summary>
        /// Public process left at Skip here.
        /// </summary>
        public CSPProcess processWithoutTarget = new Skip();
        /// <summary>
        /// Stores only the ids; Source and Target are assigned later, and both must be set before
        /// Transform.
        /// </summary>
        public Transition(string id, string name, string sourceId, string targetId,
			Region region)
			: base(id, name)
		{
			container = region;
			this.sourceId = sourceId;
			this.targetId = targetId;
		}
		
        /// <summary>
        /// The source or target may differ from originalSource or originalTarget. The helpers then
        /// add the original source's exit actions, and CreateTargetProcess passes originalTarget to
        /// the target state.
        /// </summary>
        public Transition(string name, Vertex source, Vertex target, Constraint guard, Trigger trigger, List<Action> effect, CSPProcess exitProcess, bool sourceChange, Vertex originalSource, Vertex originalTarget)
        {           
            this.source = source;		
            this.target = target;
            this.guard = guard;
            this.trigger = trigger;			
            this.effect = effect;
            this.name = name;
            this.exitProcess = exitProcess;
            this.sourceChange = sourceChange;
            this.originalSource = originalSource;
            this.originalTarget = originalTarget;
        }

        /// <summary>
        /// Numbers channels for untriggered, unnamed transitions out of orthogonal states: "c0",
        /// "c1", and so on.
        /// </summary>
        private static int anonymousChannelCount =0;
        private static int anonymousEventCount =0;
        public static void Reset()
        {
            anonymousChannelCount = 0;
            anonymousEventCount = 0;
        }
		public Vertex Source
		{
			get
			{
				return this.source;
			}		
			set
			{
				this.source = value;
			}
		}

		public Vertex Target
		{
			get
			{
				return this.target;
			}		
			set
			{
				this.target = value;
			}
		}
		
		public Trigger Trigger
		{
			get
			{
				return this.trigger;
			}		
			set
			{
				this.trigger = value;
			}
		}
			
		public Constraint Guard
		{
			get
			{
				return this.guard;
			}		
			set
			{
				this.guard = value;
			}
		}
		
		public List<Action> Effect
		{
			get
			{
				return this.effect;
			}		
			set
			{
				this.effect = value;
			}
		}

        private string sourceId;
        public string SourceId
        {
            get { return this.sourceId; }
        }

        private string targetId;
        public string TargetId
        {
            get { return this.targetId; }
        }

        private bool sourceChange;
        private Vertex originalSource;
        private Vertex originalTarget;
		internal void Transform(ref CSPProcess p)
		{		
			this.CreateTransition(ref p);	
			return ;			
		}
		
		private void CreateTransition(ref CSPProcess p)
		{ 
			CSPProcess targetProcess = this.CreateTargetProcess();
            // A target that yields no process makes the whole transition Skip, with no event or
            // effects.
            if (targetProcess == null)
            {
                p = new Skip();
                return;
            }
			if(this.effect.Count > 0)
			{
				// Effects run before the target. Exit actions added below go in front of both,
				// giving exit, effect, then target.
				targetProcess = new Sequence(CreateEffectTransition(), targetProcess);
			}

			/*Create guard in CSP*/
			OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression guardExp=null;

            if (guard != null)
            {
                // A guard of exactly the form "not X" is split into its two words. notFlag then
                // restores the negation when the guard text is parsed.
                char[] splitChar = { ' ' };
                string[] temp = guard.Value.Split(splitChar);

                string guardCondition =  guard.Value;
                bool notFlag = false;
                // For example, guard "not ready" becomes the text "P()=[!(ready)]Skip;" and the
                // negation survives parsing. A guard with more words keeps its text unchanged.
                if (temp.Length == 2 && temp[0].ToLower().Equals("not"))
                {
                    guardCondition = temp[1];
                    notFlag = true;
                }
                string dummy = "P()=[" + (notFlag ? "!(" + guardCondition + ")" : guardCondition) + "]Skip;";
                // Variable declaration checks are off while the throwaway specification is parsed,
                // then turned back on.
                OBLAVIK.Common.Classes.ModuleInterface.SpecificationBase.CheckVariableDeclare = false;
                Specification gggg = new Specification(dummy);      
                GuardProcess t5 = gggg.GetProcess("P") as GuardProcess;
                guardExp = t5.Condition;
                OBLAVIK.Common.Classes.ModuleInterface.SpecificationBase.CheckVariableDeclare = true;
            }

            /*Construct transition event*/
            OBLAVIK.Common.Classes.LTS.Event tranName = null;

            // The event name comes from the trigger if there is one. Otherwise an untriggered
            // named transition uses its name, prefixed by "[guard]" when a guard was parsed.
            // Otherwise there is no event.
            if (trigger != null)
            {
                tranName = new OBLAVIK.Common.Classes.LTS.Event(trigger.Name);
            }
            else if(name != null && name.Length > 0){
                if (guardExp != null  && guardExp.ToString() !=  "")
                {
                    tranName = new OBLAVIK.Common.Classes.LTS.Event("[" + guardExp + "]" + name);
                }
                else
                {
                    tranName = new OBLAVIK.Common.Classes.LTS.Event(name);
                }
            }

            if (sourceChange)
			{
                // A source with more than one region needs synchronisation with its other regions;
                // a join target has its own notification rule.
                if (source is State && ((State)source).Regions.Count > 1) {
                    if (target is Pseudostate && ((Pseudostate)target).Kind == PseudostateKind.join)
                    {
                        CreateOrthogonalDetailWithJoinTarget(ref p, targetProcess, ref tranName);
                    }
                    else
                    {
                        CreateOrthogonalDetail(ref p, targetProcess, ref tranName);
                    }
                }
                else{
                    CreateCompositeDetail(ref p, targetProcess, ref tranName);
                }
			}
			else
			{
                /*Construct exit process and effect process*/
                CSPProcess exitProcess = new Skip();
                if (this.effect.Count > 0)
                {
                    exitProcess = CreateEffectTransition();
                }
                if (source is State && ((State)source).Exit.Count > 0)
                {
                    exitProcess = new Sequence(((State)source).GetExitProcess(), exitProcess);
                    targetProcess = new Sequence(((State)source).GetExitProcess(), targetProcess);
                }
                else if (source is Pseudostate && ((Pseudostate)source).Kind == PseudostateKind.exitPoint && ((Pseudostate)source).State != null) {
                    State st = ((Pseudostate)source).State;
                    if (st.Exit.Count > 0) {
                        targetProcess = new Sequence(st.GetExitProcess(), targetProcess);
                    }
                }
                if (tranName != null) {
                    p = new EventPrefix(tranName, targetProcess);
                    exitProcess = new EventPrefix(tranName, exitProcess);
                }
                else {
                    p = targetProcess;
                }

			}
		}
		
		/// <summary>
		/// All effect names are joined in reverse order into one event label. For example, effects
		/// [a, b, c] give "c;b;a". This event is followed by Skip and wrapped in an AtomicProcess,
		/// and no effects give an atomic Skip.
		/// </summary>
		private CSPProcess CreateEffectTransition()
		{
			CSPProcess effectTransition = new Skip();

            string effectName = "";
            for (int i = Effect.Count - 1; i >= 0; i--)
            {
                effectName += Effect[i].Name;              
                if (i != 0)
                {
                    effectName += ";";
                }
            }
            if (effectName != "")
            {
                if (Effect.Count ==1 && effectName.Contains("->"))
                {
                    Event transitionName = new OBLAVIK.Common.Classes.LTS.Event(effectName);
                    effectTransition = new EventPrefix(transitionName, effectTransition);
                }
                else
                {
                    Event transitionName = new OBLAVIK.Common.Classes.LTS.Event(effectName);
                    effectTransition = new EventPrefix(transitionName, effectTransition);
                }
                
            }
            return new AtomicProcess(effectTransition);
		}
        private void CreateCompositeDetail(ref CSPProcess p, CSPProcess targetProcess, ref Event tranName)
        {
            if (source is State && ((State)source).Exit.Count > 0)
            {
                // The re-rooted source's exit actions run before the target, and the original
                // source's exit actions run after it.
                targetProcess = new Sequence(((State)source).GetExitProcess(), targetProcess);
            }

            if (originalSource is State && ((State)originalSource).Exit.Count > 0)
            {
                targetProcess = new Sequence(targetProcess, ((State)originalSource).GetExitProcess());
            }

                     
			if(tranName != null){
                p = new AtomicProcess(new EventPrefix(tranName, targetProcess));
            }
            else
            {
                p = new AtomicProcess(targetProcess);
            }							
		}		

        private void CreateOrthogonalDetailWithJoinTarget(ref CSPProcess p, CSPProcess targetProcess, ref Event tranName)
		{
			// no need for anonymous name;
			string channelName = "c" + target.Name;
            if (source is State && ((State)source).Exit.Count > 0)
            {
                targetProcess = new Sequence(((State)source).GetExitProcess(), targetProcess);
            }

            if (!((Pseudostate)target).IsNotify)
            {
                // The first transition into the join emits one output per region beyond the join's
                // incoming transitions. For example, 3 regions and 1 incoming give two outputs on
                // "c" + join name before the target. Later transitions only engage the channel
                // event.
                if (((State)source).Regions.Count - target.incomingTransitions.Count > 0)
                {
                    StateDiagram.AddToChannelDatabase(channelName);
     
                    List<Expression> store = new List<Expression>();
                    store.Add(new Variable(0.ToString()));
                    CSPProcess notify = targetProcess;
                    for (int i = 0; i < ((State)source).Regions.Count - target.incomingTransitions.Count; i++)
                    {
                        notify = new ChannelOutput(channelName, null, store.ToArray(), notify);
                    }

                    if (originalSource is State && ((State)originalSource).Exit.Count > 0)
                    {
                        notify = new Sequence(notify, ((State)originalSource).GetExitProcess());
                    }
                    if (tranName != null)
                    {
                        p = new AtomicProcess(new EventPrefix(tranName, notify));
                    }
                    else
                    {

                        // Without an event name, the channel name itself serves as the leading
                        // event.
                        p = new AtomicProcess(new EventPrefix(new Event(channelName), notify));
                    }


                    ((Pseudostate)target).IsNotify = true;
                }
                else
                {
                    p = new AtomicProcess(new EventPrefix(new Event(channelName), targetProcess));
                }
                
            }
            else
            {
                p = new AtomicProcess(new EventPrefix(new Event(channelName), targetProcess));
            }
            ((State)source).channel.Add(new KeyValuePair<Region, string>(originalSource.Container, channelName));
		}		

		private void CreateOrthogonalDetail(ref CSPProcess p, CSPProcess targetProcess, ref Event tranName)
		{
            string channelName = "";
            if (tranName == null)
            {
                // An anonymous channel takes the current counter value; the counter only advances
                // at the end, and only for anonymous channels.
                channelName = "c" + anonymousChannelCount;
            }
            else {
                channelName = tranName.BaseName;
            }


			StateDiagram.AddToChannelDatabase(channelName);
           
            // The caller has checked that source is a State before this cast.
            if (((State)source).Exit.Count > 0)
            {
                targetProcess = new Sequence(((State)source).GetExitProcess(), targetProcess);
            }
						
			List<Expression> store = new List<Expression>();
			store.Add(new Variable(0.ToString()));
			
            CSPProcess notify = targetProcess;
			// One output per other region. For example, a state with 3 regions sends 0 twice on
			// the channel before running the target.
			for (int i = 0; i < ((State)source).Regions.Count - 1; i++)
			{
				notify = new ChannelOutput(channelName, null, store.ToArray(), notify);
			}

            if (originalSource is State && ((State)originalSource).Exit.Count > 0)
            {
                notify = new Sequence(notify, ((State)originalSource).GetExitProcess());
            }

            if (tranName != null)
            {
                p = new AtomicProcess(new EventPrefix(tranName, notify));
            }
            else
            {
                // Unlike the join variant, an unnamed transition here starts directly with its
                // channel outputs.
                p = new AtomicProcess(notify);
            }   
			((State)source).channel.Add(new KeyValuePair<Region,string>(originalSource.Container, channelName));

            if (tranName == null)
            {
                anonymousChannelCount++;
            }

		}

        /// <summary>
        /// Each effect becomes its own event in list order. For example, [a, b] gives a -&gt; b
        /// -&gt; Skip, wrapped in an AtomicProcess.
        /// </summary>
        private CSPProcess CreateEffectProcess()
        {
            
            CSPProcess r = new Skip();
            for (int i = Effect.Count - 1; i >= 0; i--)
            {
                OBLAVIK.Common.Classes.LTS.Event eveName = new OBLAVIK.Common.Classes.LTS.Event(Effect[i].Name);
                r = new EventPrefix(eveName, r);
            }
			
			return new AtomicProcess(r); 
        }
		
		private CSPProcess CreateTargetProcess()
		{
			CSPProcess p = null;
			if(target is Pseudostate)
			{
				Pseudostate pseudo = (Pseudostate)target;
				pseudo.Transform(ref p);
			}
			else if (target is FinalState)
			{
				FinalState fin = (FinalState) target;
				fin.Transform(ref p);
			} else {                
                // Any target that is neither a Pseudostate nor a FinalState is cast to State, so
                // other vertex types throw here.
                State state = (State)target;
                if (state.Kind == StateKind.composite || state.Kind == StateKind.orthogonal)
                {
                    // A re-targeted composite or orthogonal state receives the original inner
                    // target as well.
                    if (target != originalTarget)
                    {
                        state.Transform(ref p, originalTarget);
                    }
                    else
                    {
                        state.Transform(ref p);
                    }
                }
                else {
                    state.Transform(ref p);
                }
               
			}
            if (target is Pseudostate && ((Pseudostate)target).Kind == PseudostateKind.entryPointReference)
            {
            }

			// May be null if the target's Transform leaves p unset; CreateTransition turns that
			// into Skip.
			return p;
		}
	}
}
