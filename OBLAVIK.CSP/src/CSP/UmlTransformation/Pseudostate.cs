/*
 * Turns a UML pseudostate into a CSP process during the diagram-to-CSP translation. Transform is
 * the entry point. It first settles the name: numbered default names come from ResetName and
 * prefixed names from Alter2InnerName. It then consults the shared StateDiagram.refTable so that a
 * named pseudostate of most kinds is built once, with later uses getting a DefinitionRef to it.
 * The kind-specific helper builds the body, StateDiagram.AddToTable stores it, and the caller
 * receives the reference instead. Entry and exit point references reach a submachine over channels
 * named "c_" plus localName, sending 0 on entry and receiving 1 on exit.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.UmlTransformation
{	
	/// <summary>
	/// A vertex whose CSP form depends on its PseudostateKind; the owner it is built with (State,
	/// StateMachine or Region) decides which helpers can work.
	/// </summary>
	public class Pseudostate : Vertex
	{		/// <summary>
		/// pseudostate type
		/// </summary>
		private PseudostateKind kind = PseudostateKind.initial;
		/// <summary>
		/// Owning state for entry and exit points and references; when null, an entry point is
		/// handled like an initial pseudostate.
		/// </summary>
		private State state;
        /// <summary>
        /// Owning state machine, read only to prefix the names of stateMachineEntry and
        /// stateMachineExit pseudostates.
        /// </summary>
        private StateMachine stateMachine;
        /// <summary>
        /// Set by Transition.CreateOrthogonalDetailWithJoinTarget once the first transition into
        /// this join has emitted its channel outputs, so later incoming transitions only
        /// synchronise.
        /// </summary>
        private bool isNotify = false;      
        /// <summary>
        /// Channel suffix for entry and exit point references, set by Alter2InnerName; the channels
        /// are "c_" + localName.
        /// </summary>
        public string  localName;
        /// <summary>
        /// Makes Alter2InnerName run at most once per instance, so repeated Transform calls do not
        /// stack prefixes.
        /// </summary>
        private bool hasAlteredName = false;
        public Pseudostate(string id, string name, State state)
			: base(id, name, null)
		{
			this.state = state;
		}
        public Pseudostate(string id, string name, StateMachine sm)
            : base(id, name, null)
        {
            stateMachine = sm;
        }
		public Pseudostate(string id, string name, Region region)
			: base(id, name ,region)
		{
		}

        public StateMachine StateMachine
        {
            set { stateMachine = value; }
            get { return stateMachine; }
        }

        public bool IsNotify
        {
            get { return isNotify; }
            set { isNotify = value; }
        }

       public  State  State
        {
            set { state = value; }
            get { return state; }
        }

        public PseudostateKind  Kind
        {
            set { kind = value; }
            get { return kind; }
        }       
		internal void Transform(ref CSPProcess p)
		{
            // Unnamed pseudostates get a counter-based name here, because the name is the refTable
            // key and the CSP definition name.
            if (name.Length == 0)
            {
                this.ResetName();
            }
            this.Alter2InnerName();
			
			DefinitionRef defRef = null;
			
			System.Collections.Hashtable  table = StateDiagram.refTable;
            // The reference goes into refTable before the body is built. A walk over outgoing
            // transitions that comes back to this name then finds it and reuses the reference
            // instead of building the body again.
            if (!table.ContainsKey(name))
            {
                // the transition target has not been mapped yet
                if (kind == PseudostateKind.entryPointReference) {                  
                    defRef = new DefinitionRef(name, new List<Expression>().ToArray());
                    StateDiagram.refTable.Add(this.name, defRef);
                    this.TransformEntryPointReference(ref p);          
                    StateDiagram.AddToTable(this.name, p);
                    p = defRef;
                    
                }
                else if (kind == PseudostateKind.exitPointReference) {                  
                    defRef = new DefinitionRef(name, new List<Expression>().ToArray());
                    StateDiagram.refTable.Add(this.name, defRef);
                    this.TransformExitPointReference(ref p);
                    StateDiagram.AddToTable(this.name, p);
                    p = defRef;
                }
                else if (kind == PseudostateKind.entryPoint && state != null) {                  
                    // An entry point owned by a state is never registered under its own name; each
                    // use resolves to a reference into the owning state instead.
                    TransformEntryPoint(ref p);   
                }
                else {
                    defRef = new DefinitionRef(name, new List<Expression>().ToArray());
                    StateDiagram.refTable.Add(this.name, defRef);

                    if (kind == PseudostateKind.fork) {
                        TransformForkState(ref p);
                    }
                    else if (kind == PseudostateKind.initial) {
                        TransformInitialState(ref p);
                    }
                    else if (kind == PseudostateKind.join) {
                        TransformJoinState(ref p);
                    }
                    else if (kind == PseudostateKind.exitPoint) {
                        TransformExitPoint(ref p);
                    }
                    else if (kind == PseudostateKind.entryPoint) {
                        TransformEntryPoint(ref p);
                    }
                                      
                    else if (kind == PseudostateKind.shallowHistory) {
                        TransformShallowState(ref p);
                    }
                    else if (kind == PseudostateKind.deepHistory)  {
                        TransformDeepState(ref p);
                    }
                    
                    // Whatever the helper left in p is stored as the body of this name; a kind
                    // with no branch above stores the incoming p unchanged.
                    StateDiagram.AddToTable(this.name, p);
                    p = defRef;
                }
                
			}
			else
			{
                // Even when the name is known, an owned entry point is rebuilt, because its result
                // points at the owning state with this vertex's Index rather than at a shared
                // definition.
                if (kind == PseudostateKind.entryPoint && state != null) {
                    TransformEntryPoint(ref p);
                }
                else {
                    p = (DefinitionRef)table[this.name];
                }
             
			}
		}
        /// <summary>
        /// Sends 0 on "c_" + localName to start the referenced submachine, then ends.
        /// </summary>
        private void TransformEntryPointReference(ref CSPProcess p) { 
            List<Expression> arguments = new List<Expression>();
            arguments.Add(new Variable("0"));
            
            CSPProcess t = new ChannelOutput("c_" + localName, null, arguments.ToArray(), new Skip());

            p = t;
        }
        /// <summary>
        /// Waits for 1 on "c_" + localName (the submachine's exit), then follows the outgoing
        /// transitions. It then recurses to its own definition by name so it can wait again.
        /// </summary>
        private void TransformExitPointReference(ref CSPProcess p) {          
            List<Expression> arguments = new List<Expression>();
            arguments.Add(new Variable("1"));
            
            CSPProcess t = new Skip();

            List<CSPProcess> subTrans = new List<CSPProcess>();
            List<CSPProcess> subTargetTrans = HandleTransitionProcessWithTarget(ref subTrans);
            

            CSPProcess choiceBranch = new Skip();
            // With no outgoing target the branch stays Skip, one target is used directly, and
            // several become an IndexChoice.
            if (subTargetTrans.Count == 1) {
                choiceBranch = subTargetTrans[0];
            }
            else if (subTargetTrans.Count > 1) {
                choiceBranch = new IndexChoice(subTargetTrans); 
            }else {
                // nothing
            }

            CSPProcess t4 = new ChannelInput("c_" + localName, null, arguments.ToArray(), choiceBranch);

            t4 = new Sequence(t4, new DefinitionRef(name, new List<Expression>().ToArray()));
            // Records this reference on the owning state machine's referencePoint list.
            state.Container.StateMachine.referencePoint.Add(this);

            p = t4;
        }
		//state machine entry is normal exit point,
		//but the exit point is an action, which need further analyse
        private void TrnsformStateMachineEntry(ref CSPProcess p) {
            // get the parent of this pseudostate
            
            List<Expression> parameters = new List<Expression>();
            // The caller gets a reference by name; the process that waits for 0 on "c_" + name and
            // then behaves as the state's entry in refTable goes into processTable.
            p = new DefinitionRef(name, parameters.ToArray());

            // construct a process for classifier behavior
            List<Expression> arguments = new List<Expression>();
            arguments.Add(new Variable("0"));
            StateDiagram.AddToChannelDatabase("c_" + name);
            CSPProcess t = new Skip();

            CSPProcess t2 = new ChannelInput("c_" + name, null, arguments.ToArray(), (CSPProcess)StateDiagram.refTable[state.Name]);
            StateDiagram.processTable.Add(name, t2);

        }
		
		/// <summary>
		/// The caller gets a reference by name; the stored process sends 1 on "c_" + name and ends,
		/// pairing with the wait in TransformExitPointReference when the names line up.
		/// </summary>
		private void TransformStateMachineExit(ref CSPProcess p) {
            List<Expression> parameters = new List<Expression>();           
            p = new DefinitionRef(name, parameters.ToArray());
           
            // construct a process for classifier behavior
            List<Expression> arguments = new List<Expression>();
            arguments.Add(new Variable("1"));
            StateDiagram.AddToChannelDatabase("c_" + name);
            CSPProcess t2 = new ChannelOutput("c_" + name, null, arguments.ToArray(), new Skip());
            StateDiagram.processTable.Add(name, t2);
        }
        /// <summary>
        /// History is an integer variable "var" + name. A value of 0 means nothing recorded yet,
        /// and any other value is passed to the enclosing state's definition to re-enter it. With a
        /// region that has no owning state, p is left unchanged.
        /// </summary>
        private void TransformShallowState(ref CSPProcess p) {
            /* shallow history required to be added in variable store*/
            StateDiagram.AddToValuation("var" + name, typeof(int));
            if (container.State != null)  {

                // With exactly one default transition, a guarded choice is made. For example,
                // varhis0 == 0 takes the default target, while varhis0 == 2 gives Parent(varhis0),
                // which is Parent(2).
                if (this.OutgoingTransitions.Count == 1)
                {
                    List<CSPProcess> subTrans = new List<CSPProcess>();
                    List<CSPProcess> subTargetTrans = HandleTransitionProcessWithTarget(ref subTrans);
                    CSPProcess t1 = new GuardProcess(subTargetTrans[0], new PrimitiveApplication("==", new Variable("var" + name), new Variable("0")));

                    List<Expression> arguments = new List<Expression>();
                    arguments.Add(new Variable("var" + name));
                    List<CSPProcess> choiceBranch = new List<CSPProcess>();
                    CSPProcess t3 = new DefinitionRef(container.State.Name, arguments.ToArray()); 
                    t3 = new GuardProcess(t3, new PrimitiveApplication("!=", new Variable("var" + name), new Variable("0")));
                    choiceBranch.Add(t3);
                    choiceBranch.Add(t1);
                    p = new IndexChoice(choiceBranch);
                }
                else
                {
                    List<Expression> arguments = new List<Expression>();
                    arguments.Add(new Variable("var" + name));

                    p = new DefinitionRef(container.State.Name, arguments.ToArray());

                }
                
            }
        }
        /// <summary>
        /// Deep history is built exactly like shallow history.
        /// </summary>
        private void TransformDeepState(ref CSPProcess p) {
            TransformShallowState(ref p);
        }
        /// <summary>
        /// Sends 0 on a channel named by this pseudostate's own name, with no "c_" prefix, and
        /// registers that channel.
        /// </summary>
        private void TransformExitPoint(ref CSPProcess p) {
            CSPProcess t3;
            string channelName = this.name;
            List<Expression> store = new List<Expression>();
            store.Add(new Variable(0.ToString()));
            t3 = new ChannelOutput(channelName, null, store.ToArray(), new Skip());
            StateDiagram.AddToChannelDatabase(channelName);                     

            p = t3;
        }

        private void TransformEntryPoint(ref CSPProcess p) {
            if (state == null)
            {
                TransformInitialState(ref p);
            }
            else {
                CSPProcess t1 = null;
                // The owning state is transformed first if it is not yet in refTable. The cast
                // below needs that entry to be a DefinitionRef.
                if (!StateDiagram.refTable.ContainsKey(state.Name)) {
                    state.Transform(ref t1);
                }

                DefinitionRef t2 = (DefinitionRef) (StateDiagram.refTable[state.Name]);

                List<Expression> store = new List<Expression>();
                store.Add(new IntConstant(Index));
                // Points at the owning state's definition with this vertex's Index as its
                // argument, so the state starts at this entry.
                p = new DefinitionRef(t2.Name, store.ToArray());                              
            }
        }
        internal void Alter2InnerName()
        {
            if (!hasAlteredName)
            {
                if (kind == PseudostateKind.entryPointReference || kind == PseudostateKind.exitPointReference)
                {
                    if (this.state != null && state.Submachine != null)
                    {
                        // For example, point "p" on a state whose submachine is "M" gets localName
                        // "M_p" and name "ref_M_p". The channel "c_M_p" then matches the one a
                        // stateMachineEntry or Exit "p" of "M" builds from its renamed name "M_p".
                        localName =  (state.Submachine.Name + "_" + this.name);
                        name = "ref_" + state.Submachine.Name + "_" + name;
                    }

                }
                if (kind == PseudostateKind.stateMachineEntry || kind == PseudostateKind.stateMachineExit)
                {
                    if (stateMachine != null)
                    {
                        localName = (stateMachine.Name + "_" + this.name);
                        name = stateMachine.Name + "_" + name;
                    }
                    

                }
                // Set even when no rename applied, so a state or machine assigned later will not
                // trigger a rename.
                hasAlteredName = true;


            }
        }
        /// <summary>
        /// The counters are static and shared by every pseudostate, so numbering continues across
        /// diagrams until this is called.
        /// </summary>
        public static void Reset()
        {
            joinCount = 0;
            forkCount = 0;
            initialCount = 0;
            hisCount = 0;
            deepHisCount = 0;
        }
        public void ResetName()
        {        
            if (kind == PseudostateKind.fork)
            {
                // Postfix increment means the first unnamed fork is "fork0", the next "fork1";
                // each kind has its own counter.
                name = "fork" + forkCount++;
            }
            if (kind == PseudostateKind.initial)
            {
                name = "initial" + initialCount++;
            }
            if (kind == PseudostateKind.join)
            {
                name = "join" + joinCount++;
            }
            if (kind == PseudostateKind.shallowHistory)
            {
                name = "his" + hisCount++;
            }
            if (kind == PseudostateKind.deepHistory)
            {
                name = "deepHis" + deepHisCount++;
            }
        }

        private static int joinCount =0;
        private static int forkCount = 0;
        private static int initialCount = 0;
        private static int hisCount = 0;
        private static int deepHisCount = 0;       
		
		/// <summary>
		/// A join is built like an initial pseudostate, as a choice over its outgoing targets.
		/// </summary>
		private void TransformJoinState(ref CSPProcess p ) {           
			TransformInitialState(ref p);
 		}
 		
 		private void TransformForkState(ref CSPProcess p) {
 			CSPProcess   transitions = null;
            List<CSPProcess> targetTransList = HandleTransitionProcessWithTarget();
            if (targetTransList.Count > 0) {
                // Each target must be a DefinitionRef whose arguments are all IntConstant; the
                // merged argument array is sized by the first one.
                int[] index = new int[((DefinitionRef)targetTransList[0]).Args.Length];

                string stateName = null;
                for (int j = 0; j < targetTransList.Count; j++) {
                    DefinitionRef t = (DefinitionRef)(targetTransList[j]);
                    stateName = t.Name;
                    Expression[] par = t.Args;
                    for (int i = 0; i < par.Length; i++) {
                        IntConstant temp = (IntConstant)par[i];
                        // Nonzero arguments are merged by position, with later targets overwriting
                        // earlier ones. For example, S(1,0) and S(0,2) give S(1,2). The name used
                        // is that of the last target.
                        if (temp.Value != 0) {
                            index[i] = temp.Value;
                        }
                    }
                }
                List<Expression> arguments = new List<Expression>();
                foreach (int i in index) {
                    IntConstant indexname = new IntConstant(i);
                    arguments.Add(indexname);
                }
                transitions = new DefinitionRef(stateName, arguments.ToArray());
            }
            if (transitions == null)
            {
                transitions = new Skip();
            }
            p = transitions;
        }
        private void TransformInitialState(ref CSPProcess p) {
            List<Transition> trsitionList = GenerateTransition();
            List<CSPProcess> processList = HandleTransitionProcessWithTarget();
            int number = processList.Count;
            // No target gives Skip, one target is used as is, and several become an IndexChoice
            // between them.
            if (number == 0)
            {
                p = new Skip();
            }
            else if (number == 1)
            {
                p = processList[0];
            }
            else {
                p = new IndexChoice(processList);
            }
 		}
	}
}
