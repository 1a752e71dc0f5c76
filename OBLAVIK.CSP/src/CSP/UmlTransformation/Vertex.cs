using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.UmlTransformation
{
    public class Vertex:UmlElement
    {
        protected Region container;
        protected List<Transition> outgoing = new List<Transition>();
        protected List<Transition> incoming = new List<Transition>();
        private int index;

        public Vertex(string id, string name,Region region)
            : base(id, name)
        {
            container = region;
        }

        public Region Container
        {
            get
            {
                 return container;
            }
        }


        public void AddOutgoingTransition(Transition t)
        {
            outgoing.Add(t);
        }

        public void AddIncomingTransition(Transition t)
        {
            incoming.Add(t);
        }

        public List<Transition> OutgoingTransitions
        {
            get 
            {
                return outgoing;
            }
        }

        public List<Transition> incomingTransitions
        {
            get
            {
                return incoming;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        /// <summary>
        /// Adds the enclosing states from the nearest upward; stops at a region with no owning
        /// state, which is the top level.
        /// </summary>
        private static void GetAncestorList(Vertex v, List<Vertex> ancestorList)
        {
            var container = v.Container;
            var containerState = container.State;
            if (containerState != null)
            {
                ancestorList.Add(containerState);
                GetAncestorList(containerState, ancestorList);
            }
        }

        /// <summary>
        /// Returns the nearest state that encloses both vertices, found by walking up from v2 and
        /// checking this vertex's ancestor list. Returns null when either side is at the top level
        /// or nothing is shared.
        /// </summary>
        public State LeastCommonAncestor(Vertex	v2)
        { 
            List<Vertex> ancestorList=new List<Vertex>();
            GetAncestorList(this,ancestorList);
            if(ancestorList.Count==0)
                return null;
            else
            {
                var container = v2.Container;

                for (var state = container.State;
                    state != null; state = state.Container.State)
                {
                    foreach (State ancestor in ancestorList)
                        if (state == ancestor)
                            return state;
                }

                return null;
            }            
        }

        /// <summary>
        /// Chains exit processes in order: this state's own first, then each enclosing state that
        /// has exit actions, stopping before ancestorState. Returns null when none apply.
        /// </summary>
        public CSPProcess GetAllAncestorAndSelfExitProcesses(State ancestorState)
        { 
            //the own exit process comes first, then those of the enclosing states from bottom up to the ancestor
            CSPProcess process=null;
            if(this is State)
                process = ((State)this).GetExitProcess();

            // ancestorState must lie on this vertex's container chain; otherwise the walk reaches
            // a null state and fails on state.Exit.
            for (var state = container.State;
                    state!=ancestorState ; state = state.Container.State)
            {
                if (state.Exit.Count > 0)
                {
                    if (process == null)
                        process = state.GetExitProcess();
                    else
                        process = new Sequence(process,state.GetExitProcess());
                }                
            }
            return process;
        }

        /// <summary>
        /// Same as the overload above, but climbs to the top level, for transitions whose ends
        /// share no enclosing state.
        /// </summary>
        public CSPProcess GetAllAncestorAndSelfExitProcesses()
        {
  
            CSPProcess process = null;
            if (this is State)
                process = ((State)this).GetExitProcess();

            for (var state = container.State;
                    state != null; state = state.Container.State)
            {
                if (state.Exit.Count > 0)
                {
                    if (process == null)
                        process = state.GetExitProcess();
                    else
                        process = new Sequence(process, state.GetExitProcess());
                }
            }
            return process;
        }

        /// <summary>
        /// Returns the top-level vertex enclosing v, or v itself when its region has no owning
        /// state.
        /// </summary>
        public static Vertex GetOldestAncestor(Vertex v){
            var container = v.Container;
            if (container.State != null)
                return GetOldestAncestor(container.State);
            else
                return v; //v's parent is already a Region
            
        }
       
        /// <summary>
        /// This function is to handle the formalization of a transition due to it complex components
        /// i.e. Src--guard/act-->Tgt, which could after translation to many CSP processes.  
        ///SM1[Source](v1 *v2).......(vN)  //v is targetvertex or the pseudo state
        ///SM1[Source](v1 [](v2).......(vN)
        ///v1(v2(....)....vN)  //v1 target vertex or pseudo state
        /// </summary>
        /// <returns></returns>
        public List<Transition> GenerateTransition()
        {
            //initial pseudo state must be handled specifically
            CSPProcess sequentialProcess = new Skip();
            var outgoingTransitions = OutgoingTransitions;
            
            List <Transition> transFormalized = new List<Transition>();
            
            foreach (var transition in outgoingTransitions)
            {
                Vertex realTargetVertex = transition.Target;   //could be a pseudostate
                Vertex channelTargetVertex = transition.Target; //actual targetVertex for channen

                //ignore Fork as it isinserted into the concurrency process  //not concurrency region, the "endpoint" in the concurrency region
                Vertex sourceVertex = transition.Source;
                Vertex actualSourcevertex = transition.Source; //used for calculating the communication channel ID

                //if target Vertex is a entry point
                if ((realTargetVertex is Pseudostate &&
                    ((Pseudostate)realTargetVertex).Kind == PseudostateKind.entryPointReference))
                {
                    channelTargetVertex = ((Pseudostate)realTargetVertex).State;
                }

                //if source Vertex is a exit point
                if ((sourceVertex is Pseudostate &&
                    ((Pseudostate)sourceVertex).Kind == PseudostateKind.exitPointReference))
                {
                    actualSourcevertex = ((Pseudostate)sourceVertex).State;
                }

                //if target Vertex is a normal entry point
                if ((realTargetVertex is Pseudostate &&
                    ((Pseudostate)realTargetVertex).Kind == PseudostateKind.entryPoint))
                {
                    channelTargetVertex = ((Pseudostate)realTargetVertex).State;
                }

                //if source Vertex is a normal exit point
                if ((sourceVertex is Pseudostate &&
                    ((Pseudostate)sourceVertex).Kind == PseudostateKind.exitPoint))
                {
                    actualSourcevertex = ((Pseudostate)sourceVertex).State;
                }

                State ancestorState = null;
                // The exit chain is worked out before the ends are moved to the same level, so it
                // still begins at the innermost real source.
                ancestorState = actualSourcevertex.LeastCommonAncestor(channelTargetVertex);  //the ancestor state for pattang to process the formalization
                CSPProcess actualChannelOutputString;
                if (ancestorState != null)
                    actualChannelOutputString = actualSourcevertex.GetAllAncestorAndSelfExitProcesses(ancestorState);
                else
                    actualChannelOutputString = actualSourcevertex.GetAllAncestorAndSelfExitProcesses();
                //get the final exit node
                if (ancestorState != null)
                {
                    Vertex tempTargetVertex = channelTargetVertex;

                    // Climb from the target to the child of the common ancestor, so both ends sit
                    // in the same region.
                    while (tempTargetVertex.Container.State != ancestorState)
                    {
                        tempTargetVertex = tempTargetVertex.Container.State;
                    }
                    channelTargetVertex = tempTargetVertex;
                }
                else
                {
                    //for simplicity..., the oldest ancestor for channelTargetVertex equals self, as ancestor state is null
                    //so if channelTargetVertex != self, it means that channelTargetVertex has ancestors, it must be reduced to the same level as actualsourcevertex
                    if (channelTargetVertex.Container != null) //the top level must has a container
                        channelTargetVertex = GetOldestAncestor(channelTargetVertex);
                }

                //setup the same level; simplified, last used region before ancestorstate must be the target region
                bool fixTargetRegion = false; //the target region
                // A source nested below the level of the common ancestor is lifted to its
                // enclosing state in the target's region, and the transition is marked as fixed to
                // that region.
                if (( ancestorState != null && actualSourcevertex.Container.State != ancestorState)
                    || (ancestorState ==null && actualSourcevertex.Container.State !=null))
                {
                    State tempActualSourceVertex = actualSourcevertex.Container.State;

                    // This relies on the lifted target sharing a region with some ancestor of the
                    // source; the loop has no other stop.
                    while (tempActualSourceVertex.Container != channelTargetVertex.Container)
                    {
                        tempActualSourceVertex = tempActualSourceVertex.Container.State;
                    }
                    actualSourcevertex = tempActualSourceVertex;
                    fixTargetRegion = true;
                }

               
                // When lifting ends at the state that owns the pseudostate, the channel points
                // back at the pseudostate so it is entered through that point.
                if ((realTargetVertex is Pseudostate) && (channelTargetVertex == ((Pseudostate)realTargetVertex).State))  //these stuff is to simplying, must exist, it is correct
                {
                    channelTargetVertex = realTargetVertex;
                }

                // Unless the source was lifted, the channel keeps this vertex as the source, even
                // when it was swapped for an exit point's state.
                if (!fixTargetRegion && actualSourcevertex != this)  //this is to fix the mis jump issue of composite and concurrency
                {
                    actualSourcevertex = this;
                }
                // History targets and state machine exits are always kept as the channel target
                // and override the lifting above.
                if (realTargetVertex is Pseudostate && (((Pseudostate)realTargetVertex).Kind == PseudostateKind.shallowHistory
                                                || ((Pseudostate)realTargetVertex).Kind == PseudostateKind.deepHistory))
                {
                    channelTargetVertex = realTargetVertex;
                }
                if ((sourceVertex is Pseudostate) && (((Pseudostate)sourceVertex).Kind == PseudostateKind.stateMachineEntry))
                {
                    //do nothing just keep it
                }
                if (realTargetVertex is Pseudostate && (((Pseudostate)realTargetVertex).Kind == PseudostateKind.stateMachineExit))
                {
                    channelTargetVertex = realTargetVertex;
                }
                // A transition leaving a history pseudostate targets the state that holds the real
                // target.
                if (sourceVertex is Pseudostate && (((Pseudostate)sourceVertex).Kind == PseudostateKind.shallowHistory))
                {
                    channelTargetVertex = realTargetVertex.container.State;
                }

                if (sourceVertex is Pseudostate && (((Pseudostate)sourceVertex).Kind == PseudostateKind.deepHistory))
                {
                    channelTargetVertex = realTargetVertex.container.State;
                }               
                
                //the after part; MUST BE the final one!!!
                Transition newTransition = new Transition(transition.Name, actualSourcevertex, channelTargetVertex,
                                            transition.Guard, transition.Trigger,
                                            transition.Effect,
                                            actualChannelOutputString,  //dont add the effect, as the effect is raised after the process is sent out
                                            fixTargetRegion,
                                            this, realTargetVertex);  //The real targetvertex will be already replaced by channelTargetVertex
                
                transFormalized.Add(newTransition);
            }           
            return transFormalized;
        }

        //Process transitions without targets->call actions that have been specified on outgoing transitions
        public List<CSPProcess> HandleTransitionProcessWithoutTarget()
        {
            var transList =GenerateTransition();
            if (transList.Count > 0)
            {
                
            }
            else
            {
                return new List<CSPProcess>();
            }

            List<CSPProcess> cspProcessList =new List<CSPProcess>();

            foreach (var transition in transList)
            {
                if (transition.Source == this)
                {
                    cspProcessList.Add(transition.processWithoutTarget);
                }
            }            

            return cspProcessList;
        }

        //Process transitions with targets.
        public List<CSPProcess> HandleTransitionProcessWithTarget()
        {
            var transList = GenerateTransition();

            if (transList.Count == 0)
            {
                return new List<CSPProcess>();
            }

            List<CSPProcess> cspProcessList = new List<CSPProcess>();
            foreach (var transition in transList)
            {
                CSPProcess exitChannelOuput = null;
                transition.Transform(ref exitChannelOuput);
                cspProcessList.Add(exitChannelOuput);
            }
            return cspProcessList;
        }

        //Process transitions with targets.
        public List<CSPProcess> HandleTransitionProcessWithTarget(ref List<CSPProcess> processWithoutTarget)
        {
            var transList = GenerateTransition();

            if (transList.Count == 0)
            {
                return new List<CSPProcess>();
            }

            List<CSPProcess> cspProcessList = new List<CSPProcess>();
            foreach (var transition in transList)
            {
                CSPProcess exitChannelOuput=null;
                transition.Transform(ref exitChannelOuput);
                cspProcessList.Add(exitChannelOuput);
                
                processWithoutTarget.Add(transition.processWithoutTarget);
            }
            return cspProcessList;
        }

        /// <summary>
        /// Handle Interruption of a process using Timeout operator in CSP
        /// The current operators supports non-deterministic state based interruption
        /// </summary>
        /// <param name="pp">pp is a Channel Output Process</param>
        /// <returns></returns>
        private CSPProcess HandleInterruptProcess(Transition t, CSPProcess pp)
        {
            var sendInterrruptEvent = (ChannelOutput)pp;
            var nextProcess=sendInterrruptEvent.Process;
            // When the sent process is a sequence, only its second part is carried on after the
            // interrupt.
            if(nextProcess is Sequence)
            {
                nextProcess = ((Sequence) (nextProcess)).SecondProcess;
            }

            CSPProcess returnProcess=null;
            //deterministic interruption
            if (((State) (t.Source)).Kind == StateKind.composite)
            {
                returnProcess = new ChannelInput(sendInterrruptEvent.ChannelName,null,sendInterrruptEvent.ExpressionList,sendInterrruptEvent.Process);
                
            }
            else
            {
                //first rename the labels
                CSPProcess tempProcess = new Skip();;
                
                var regions = ((State)(t.Source)).Regions;

                List<Expression> exprList = new List<Expression> { new Variable(0.ToString()) };
                // With three regions this sends two outputs, each carrying the variable named "0".
                for (int i = 0; i < regions.Count-1; i++)
                {
                    tempProcess = new ChannelOutput(sendInterrruptEvent.ChannelName,null,exprList.ToArray(), tempProcess);
                }
               tempProcess = new AtomicProcess(tempProcess);

                if (this is State)
                {
                    var exitProcess=((State)this).GetExitProcess();
                    if (exitProcess != null)
                        tempProcess = new Sequence(tempProcess, exitProcess);
                }

               exprList = new List<Expression> { new Variable(1.ToString()) };
               CSPProcess notifyMainProcess = new ChannelInput(sendInterrruptEvent.ChannelName, null, exprList.ToArray(), new Skip());
               
               tempProcess = new Sequence(tempProcess, notifyMainProcess); //encap the sequence using atomic operations even there is no entry/exit action, which actually simplifies the state space!!
                returnProcess = new Sequence(tempProcess, nextProcess);
            }                       

            return returnProcess;
        }
    }
}
