/*
 * Turns one UML state into CSP process definitions. Transform(ref p) looks up the state's name in
 * the static StateDiagram.refTable. If the name is new, it registers a DefinitionRef there, builds
 * the body for the state's kind, stores the body with StateDiagram.AddToTable, and hands the
 * caller the reference rather than the body. Composite and orthogonal states build their inner
 * behaviour through Region.Transform, one index variable per region. An orthogonal state then
 * rewrites the bodies of its regions' children in StateDiagram.processTable so they also offer
 * inputs on the other regions' channels. That rewrite reads each child's hasOutgoingTransition and
 * the shape of its stored body, so the children must already be transformed when it runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using OBLAVIK.Common.Classes.CommonTree;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.UmlTransformation
{
    public class State : Vertex
    {

        /// <summary>
        /// Read only in the submachine branch: its Name must already be a key of
        /// StateDiagram.refTable when this state is transformed.
        /// </summary>
        private StateMachine submachine = null;
        /// <summary>
        /// Picks the branch in Transform; composite, orthogonal and submachine have their own
        /// branches and every other value is built as a simple state.
        /// </summary>
        protected StateKind kind = StateKind.simple;

        /// <summary>
        /// In the submachine branch, each element whose Kind is exitPointReference is transformed
        /// once, after this state's body has been stored.
        /// </summary>
        public List<Pseudostate> connectionPointReference = new List<Pseudostate>();

        /// <summary>
        /// Only filled and exposed here; the transformation in this class does not read it.
        /// </summary>
        private List<Pseudostate> connectionPoint = new List<Pseudostate>();

        /// <summary>
        /// Entry, do-activity and exit actions each become a chain of events in list order, so the
        /// order of the Add calls is the order of the events.
        /// </summary>
        private List<Action> entry = new List<Action>();
        private List<Action> doActivity = new List<Action>();
        private List<Action> exit = new List<Action>();

        /// <summary>
        /// List position matters: region i is paired with index variable vars[i], and in an
        /// orthogonal state that variable is named "i0", "i1" and so on.
        /// </summary>
        private List<Region> region = new List<Region>();

        /// <summary>
        /// Starts true and is set false during transformation when the list of transition processes
        /// with a target comes back empty; an enclosing orthogonal state reads it to pick how to
        /// rewrite this state's body, so it is only meaningful after this state was transformed.
        /// </summary>
        public bool hasOutgoingTransition = true;

        //=================================================================================
        // This is important to save the processes of the interrupt children. As there are 
        // both children that have targets and without targets, we need to save them 
        // separately and then add them back at the end.

        public List<CSPProcess> interruptChildProcessesWithoutTarget = new List<CSPProcess>();
        /// <summary>
        /// The WithTarget processes are added to a composite state's outgoing alternatives; the
        /// WithoutTarget ones are merged into the dummy state built by CreateDummyState.
        /// </summary>
        public List<CSPProcess> interruptChildProcessesWithTarget = new List<CSPProcess>();


        //=================================================================================
        // The Channel is to allow the communication between concurrent regions
        // in an orthogonal state. The state uses this to determine the set of 
        // channels that should be used.

        private bool hasVisited = false;


        /// <summary>
        /// Each pair names a region and a channel. For region r, names paired with r count as its
        /// own, and names paired only with other regions become the inputs r's children offer.
        /// Example: [(A,"c1"),(B,"c2")] gives A the input c2 and gives B the input c1.
        /// </summary>
        public List<KeyValuePair<Region, String>> channel = new List<KeyValuePair<Region, string>>();

        public State(string id, string name, Region region)
            : base(id, name, region)
        {
        }


        /// <summary>
        /// The order of these calls fixes which index variable each region gets.
        /// </summary>
        public void AddRegion(Region r)
        {
            region.Add(r);
        }

        public void AddConnectionPoint(Pseudostate s)
        {
            connectionPoint.Add(s);
        }


        /// <summary>
        /// Changing the kind after the state has been transformed has no effect on what it
        /// produces, because Transform then returns the cached reference from refTable.
        /// </summary>
        public StateKind Kind
        {
            get
            {
                return kind;
            }
            set
            {
                kind = value;
            }
        }

        /// <summary>
        /// Returns the live list, so callers that add to it change the regions used by the
        /// transformation.
        /// </summary>
        public List<Region> Regions
        {
            get
            {
                return region;
            }
        }


        /// <summary>
        /// Returns the live list; AddEntryProcess and GetEntryProcess read it when they are called,
        /// not when actions are added.
        /// </summary>
        public List<Action> Entry
        {
            get
            {
                return entry;
            }
        }

        public List<Action> DoActivity
        {
            get
            {
                return doActivity;
            }
        }

        public List<Action> Exit
        {
            get
            {
                return exit;
            }
        }


        /// <summary>
        /// Must be set before transforming a submachine state, or the lookup of submachine.Name
        /// fails.
        /// </summary>
        public StateMachine Submachine
        {
            get
            {
                return submachine;
            }
            set
            {
                submachine = value;
            }
        }

        /// <summary>
        /// Actions fire in the order they are added: entries [a,b] become a -&gt; b -&gt; Skip.
        /// </summary>
        public void AddEntryAction(Action a)
        {
            entry.Add(a);
        }

        public void AddExitAction(Action a)
        {
            exit.Add(a);
        }

        public void AddDoActivityAction(Action a)
        {
            doActivity.Add(a);
        }

        public List<Pseudostate> ConnectionPoint
        {
            get
            {
                return connectionPoint;
            }
        }

        #region TRANSFORMATION
        /// <summary>
        /// This method is called from Transition when it is deciding what the target
        /// process should be. As this state can be whether simple, composite, orthogonal
        /// or submachine, the state needs to decide what the target process should be.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="originalTarget"></param>
        internal void Transform(ref CSPProcess p, Vertex originalTarget)
        {
            // Builds a reference to this state's definition whose arguments start the region
            // containing the original target at that target's index and every other region at 0.
            DefinitionRef rootProcess = null;
            Hashtable table = StateDiagram.refTable;

            // Regions are matched by name, so every region whose Name equals the target's
            // container name gets the target's Index.
            String originalTargetRegion = originalTarget.Container.Name;
            List<Expression> indexes = new List<Expression>();

            for (int i = 0; i < region.Count; i++)
            {
                if (region[i].Name.Equals(originalTargetRegion))
                {
                    // Example: regions R0 and R1 with the target at Index 2 in R1 give name(0, 2).
                    indexes.Add(new IntConstant(originalTarget.Index));
                }
                else
                {
                    indexes.Add(new IntConstant(0));
                }

            }
            rootProcess = new DefinitionRef(name, indexes.ToArray());
            // Called only to make sure the definition is built and registered; the plain reference
            // it writes into p is replaced on the next line by the indexed one.
            Transform(ref p);
            p = rootProcess;
        }

        /// <summary>
		/// This method tyr to add the process into the table when the state
		/// has target. If the state is the composite via pseudostate, it has
		/// to be a separate method
		/// </summary>
		/// <param name="p"></param>
        public void Transform(ref CSPProcess p)
        {
            DefinitionRef rootProcess = null;
            Hashtable table = StateDiagram.refTable;

            List<Expression> indexes = new List<Expression>();

            // A name that is already present means the state was built, or is being built further
            // up the recursion, so the cached reference is returned and no body is built twice.
            if (!table.ContainsKey(name)) { } 
            else
            {
                p = ((DefinitionRef)(table[name]));
                return;
            }


            if (kind == StateKind.composite)
            {
                // A composite state gets a single parameter "i", and the reference stored for it
                // passes 0 as its starting value.
                String regionName = "i";
                List<String> variables = new List<String>();
                variables.Add(regionName);
                indexes.Add(new IntConstant(0));
                rootProcess = new DefinitionRef(name, indexes.ToArray());


                // Registering the reference before the body is built lets transitions that lead
                // back into this state resolve to the reference through the lookup above instead
                // of recursing forever.
                StateDiagram.refTable.Add(name, rootProcess);

                TransformCompositeState(ref p, variables);

                // The body is stored under the state's name with the parameter list, so the stored
                // reference's arguments bind to these variables.
                StateDiagram.AddToTable(name, p, variables.ToArray());

            }
            else if (kind == StateKind.orthogonal)
            {
                List<String> variables = new List<String>();
                // One parameter per region: two regions give parameters i0 and i1 and the
                // reference name(0, 0).
                for (int i = 0; i < region.Count; i++)
                {
                    String regionName = "i" + i;
                    variables.Add(regionName);
                    indexes.Add(new IntConstant(0));
                }


                rootProcess = new DefinitionRef(name, indexes.ToArray());


                StateDiagram.refTable.Add(name, rootProcess);

                TransformOrthogonalState(ref p, variables);

                StateDiagram.AddToTable(name, p, variables.ToArray());

            }
            else if (kind == StateKind.submachine)
            {
                // A submachine state has no parameters, so its reference has an empty argument
                // list.
                rootProcess = new DefinitionRef(name, indexes.ToArray());


                StateDiagram.refTable.Add(name, rootProcess);
                TransformSubmachineState(ref p);

                StateDiagram.AddToTable(name, p, null);
                foreach (Pseudostate s in connectionPointReference)
                {
                    if (s.Kind == PseudostateKind.exitPointReference)
                    {
                        // Each exit point reference is transformed with Skip as its starting
                        // process, and the result is not used further here.
                        CSPProcess targetProcess = new Skip();
                        s.Transform(ref targetProcess);
                    }
                }

            }
            else
            {
                // Simple states and any kind not matched above take this branch, with no
                // parameters.
                rootProcess = new DefinitionRef(name, indexes.ToArray());


                StateDiagram.refTable.Add(name, rootProcess);
                TransformSimpleState(ref p);

                StateDiagram.AddToTable(name, p, null);
            }
            // The caller always gets the reference, which is either just registered or cached,
            // never the body itself.
            p = rootProcess;
        }



        /// <summary>
        /// This methos transform the simple state in node into the correct CSP process
        /// </summary> 
        /// <param name="p"></param>
        private void TransformSimpleState(ref CSPProcess p)
        {
            
            CSPProcess targetProcess = null;

            List<CSPProcess> processWithoutTarget = new List<CSPProcess>();
            // The processes returned here are the outgoing alternatives: none leaves the flag
            // false, one is used as is, and several are combined with IndexChoice.
            List<CSPProcess> outgoingProcess = HandleTransitionProcessWithTarget(ref processWithoutTarget);
            int outgoingProcessCount = outgoingProcess.Count;
            if (outgoingProcessCount == 0)
            {
                hasOutgoingTransition = false;
            }
            else if (outgoingProcessCount == 1)
            {
                targetProcess = outgoingProcess[0];

            }
            else
            {
                targetProcess = new IndexChoice(outgoingProcess);
            }

            if (DoActivity.Count > 0)
            {
                CSPProcess doActivityProcess = new Skip();


                // The chain is built from the last action back to the first, so [a,b] becomes a ->
                // b -> Skip.
                for (int i = DoActivity.Count - 1; i >= 0; i--)
                {
                    Event e = new Event(DoActivity[i].Name);
                    doActivityProcess = new EventPrefix(e, doActivityProcess);
                }

                if (targetProcess == null)
                {
                    // With no outgoing transitions, the state runs its entry actions and then its
                    // do-activity, and nothing interrupts it.
                    targetProcess = AddEntryProcess(doActivityProcess);
                    
                }
                else
                {
                    // The outgoing transitions may interrupt the do-activity. The result is entry
                    // then Interrupt(doActivity, outgoing); with one entry action it is a prefix,
                    // with several a Sequence, and with none just the Interrupt.
                    // ModifyProcessInEveryRegion takes apart exactly this shape.
                    targetProcess = AddEntryProcess(new Interrupt(doActivityProcess, targetProcess));
                }

            }
            else
            {
                if (targetProcess == null)
                {
                    // With no do-activity and no transitions, only the atomic entry chain remains,
                    // or null when there are no entry actions.
                    targetProcess = GetEntryProcess();
                }
                else
                {
                    targetProcess = AddEntryProcess(targetProcess);
                }

            }

            // Null here means no entry actions, no do-activity and no outgoing transition; such a
            // state becomes Skip.
            if (targetProcess == null)
            {
                targetProcess = new Skip();
            }

            p = targetProcess;
        }



        /// <summary>
        /// This method transform composite state
        /// </summary>
        /// <param name="p"></param>
        /// <param name="vars"></param>
        private void TransformCompositeState(ref CSPProcess p, List<String> vars)
        {
            CSPProcess processForStateInside = new Skip();
            List<CSPProcess> processes = new List<CSPProcess>();

            // Each region is transformed with its own variable name. The DefinitionRef it returns
            // is rebuilt with that variable as its argument, so the body refers to the region's
            // process at the state's current index.
            for (int i = 0; i < region.Count; i++)
            {
                List<Expression> arg = new List<Expression>();
                CSPProcess rootProcess = null;

                region[i].Transform(ref rootProcess, vars[i]);
                arg.Add(new Variable(vars[i]));
                // The cast requires Region.Transform to put a DefinitionRef into rootProcess.
                DefinitionRef d = new DefinitionRef(((DefinitionRef)rootProcess).Name, arg.ToArray());

                processes.Add(d);
            }

            // A single region is used directly; several run side by side in an IndexParallel.
            if (processes.Count == 1)
            {
                processForStateInside = processes[0];
            }
            else
            {
                processForStateInside = new IndexParallel(processes);
            }


            //==================================================================


            List<CSPProcess> processWithoutTarget = new List<CSPProcess>();
            List<CSPProcess> processWithTarget = HandleTransitionProcessWithTarget(ref processWithoutTarget);
            // Outgoing processes of children that interrupt this state join this state's own
            // transitions as alternatives.
            processWithTarget.AddRange(interruptChildProcessesWithTarget);

            if (processWithTarget.Count == 1)
            {
                // Any of the alternatives can interrupt the inner behaviour at any point.
                processForStateInside = new Interrupt(processForStateInside, processWithTarget[0]);
            }
            else if (processWithTarget.Count > 1)
            {
                processForStateInside = new Interrupt(processForStateInside, new IndexChoice(processWithTarget));
            }
            else
            {
                // With no alternatives the inner behaviour is left uninterrupted.
                hasOutgoingTransition = false;
            }


            if (entry.Count > 0)
            {
                // Entry actions are placed before the interrupt, so they complete before the inner
                // behaviour starts and cannot themselves be interrupted.
                processForStateInside = AddEntryProcess(processForStateInside);
            }


            p = processForStateInside;


        }




        /// <summary>
        /// When a state within a state has no outgoing transitions, or only external transitions,
        /// a dummy state is added to avoid deadlock for the external transitions. 
        /// </summary>
        /// <param name="processWithoutTarget"></param>
        private void CreateDummyState(ref List<CSPProcess> processWithoutTarget)
        {
            // Nothing is built when there are no processes without a target.
            if (processWithoutTarget == null || processWithoutTarget.Count == 0)
            {
                return;
            }

            String statename = name + "_dummy";

            // The dummy definition is built at most once per state, keyed by the state's name plus
            // "_dummy".
            if (StateDiagram.refTable.ContainsKey(statename))
            {
                return;
            }
            else
            {
                CSPProcess targetProcess = null;

                // rrr refers to the caller's list, so this AddRange also adds the interrupt
                // children's processes to the list the caller passed in.
                List<CSPProcess> rrr = processWithoutTarget;
                rrr.AddRange(interruptChildProcessesWithoutTarget);

                List<CSPProcess> nonSkip = new List<CSPProcess>();
                // Skip entries are dropped, and only the remaining processes become alternatives.
                foreach (CSPProcess p in rrr)
                {
                    if (!(p is Skip))
                    {
                        nonSkip.Add(p);
                    }
                }
                rrr = nonSkip;

                // A single remaining process is used directly; otherwise all remaining processes
                // are combined as a choice.
                if (rrr.Count == 1)
                {
                    targetProcess = rrr[0];
                }
                else
                {
                    targetProcess = new IndexChoice(rrr);
                }

                if (targetProcess != null)
                {
                    if (entry.Count > 0)
                    {
                        targetProcess = AddEntryProcess(targetProcess);
                    }
                }


                if (targetProcess != null)
                {
                    DefinitionRef d = new DefinitionRef(statename, (new List<Expression>()).ToArray());
                    StateDiagram.refTable.Add(statename, d);
                    // The body is followed by a reference to itself, so the dummy definition
                    // repeats its alternatives after each run; the reference is also recorded in
                    // dummyProcesses.
                    StateDiagram.AddToTable(statename, new Sequence(targetProcess, d), null);
                    StateDiagram.dummyProcesses.Add(d);
                }
            }

        }


        private void TransformOrthogonalState(ref CSPProcess p, List<String> variables)
        {
            
            // The body is built exactly as for a composite state, using the per-region variables.
            TransformCompositeState(ref p, variables);

            // Runs after the regions were transformed, so each child's body is already in
            // processTable for the rewrite.
            ModifyProcessInEveryRegion();
        }

        private void ModifyProcessInEveryRegion()
        {
            // The rewrite changes stored bodies in place, so the flag makes sure it is applied
            // only once per state.
            if (hasVisited) return;
            foreach (Region r in region)
            {
                String tregionName = r.Name;

                List<Vertex> childState = new List<Vertex>();


                foreach (Vertex v in r.Subvertex)
                {
                    Vertex s = v;
                    // Vertices with an empty name are skipped and keep their stored body
                    // unchanged.
                    if (s.Name.Length > 0)
                    {
                        childState.Add(s);
                    }
                }


                List<String> sendChannel = new List<string>();
                List<String> receiveChannel = new List<string>();


                foreach (KeyValuePair<Region, String> pair in channel)
                {
                    if (pair.Key.Equals(r))
                    {
                        receiveChannel.Add(pair.Value);
                    }

                }

                foreach (KeyValuePair<Region, String> pair in channel)
                {
                    // A name also paired with r is left out even when other regions list it too,
                    // so a region never offers input on one of its own channels.
                    if (!pair.Key.Equals(r) && !receiveChannel.Contains(pair.Value))
                    {
                        sendChannel.Add(pair.Value);
                    }
                }


                // A region with no channels from other regions needs no changes.
                if (sendChannel.Count == 0) continue;


                List<Expression> index = new List<Expression>();
                index.Add(new Variable(0.ToString()));

                List<CSPProcess> channelNotifying = new List<CSPProcess>();

                foreach (String ch in sendChannel)
                {
                    // Each offer is a ChannelInput on the channel that continues with Skip.
                    ChannelInput cr = new ChannelInput(ch, null, index.ToArray(), new Skip());
                    channelNotifying.Add(cr);

                }
                CSPProcess tee = (CSPProcess)StateDiagram.processTable[tregionName];

                foreach (Vertex v in childState)
                {
                    Vertex s = v;
                    // A child with no stored body gives null here and is left alone.
                    CSPProcess t = (CSPProcess)(StateDiagram.processTable[s.Name]);
                    List<CSPProcess> result = new List<CSPProcess>();

                    //The child should not have final state
                    if (t != null)
                    {
                        // this is to deal with exit
                        CSPProcess exititems = null;
                        if (exit.Count > 0)
                        {
                            // This state's exit actions are the outer part of the exits run when a
                            // channel offer is taken.
                            exititems = GetExitProcess();
                        }


                        if (s is State)
                        {
                            //if child is state, merge the exittxt


                            State childstate = (State)s;
                            if (childstate.exit.Count > 0)
                            {
                                if (exititems == null)
                                {
                                    exititems = childstate.GetExitProcess();
                                }
                                else
                                {
                                    // The child's exits run before this state's: child exits [x]
                                    // and own exits [z] give Sequence(Atomic(x -> Skip), Atomic(z
                                    // -> Skip)).
                                    exititems = new Sequence((childstate.GetExitProcess()), exititems);
                                }
                            }

                            // Before process before communication, need to 
                            // exit the state
                            if (exititems != null)
                            {
                                foreach (CSPProcess upper in channelNotifying)
                                {
                                    // Taking the input and running the exit actions form one
                                    // atomic step, so no other event can come between them.
                                    result.Add((new AtomicProcess(new Sequence(upper, exititems))));
                                }
                            }
                            else
                            {
                                foreach (CSPProcess upper in channelNotifying)
                                {
                                    result.Add((new AtomicProcess(upper)));
                                }
                            }

                            //This has to be wrapped with Atomic Process to avoid deadlock
                            CSPProcess y = null;
                            // One channel gives a single offer; several channels become a choice
                            // between their offers.
                            if (result.Count == 1) {
                                y = result[0];
                            }
                            else {
                                y = new IndexChoice(result);
                            }

                            // The eight branches below take apart t by the shape
                            // TransformSimpleState gave it: entry actions make a Sequence with the
                            // entry part first, a do-activity makes an Interrupt with the activity
                            // first. The casts hold only while that shape stays the same, so
                            // changing how a simple state is built means changing these branches
                            // too. A single entry action is a plain prefix there, so it is put in
                            // that Sequence shape first.
                            if (childstate.entry.Count == 1 && t is EventPrefix)
                            {
                                t = new Sequence(new EventPrefix(((EventPrefix)t).Event, new Skip()), ((EventPrefix)t).Process);
                            }
                            // A child with no entry actions and no do-activity has a body made
                            // only of its transitions, or Skip, so the channel offer becomes a
                            // plain alternative to it; this holds whether or not the child has
                            // outgoing transitions.
                            if (childstate.entry.Count == 0 && childstate.doActivity.Count == 0 && !childstate.hasOutgoingTransition)
                            {

                                List<CSPProcess> outgoing = new List<CSPProcess>();
                                outgoing.Add(t);
                                outgoing.Add(y);
                                t = new IndexChoice(outgoing);

                            }
                            else if (childstate.entry.Count == 0 && childstate.doActivity.Count == 0 && childstate.hasOutgoingTransition)
                            {

                                List<CSPProcess> outgoing = new List<CSPProcess>();
                                outgoing.Add(t);
                                outgoing.Add(y);
                                t = new IndexChoice(outgoing);


                            }
                            else if (childstate.entry.Count == 0 && childstate.doActivity.Count > 0 && !childstate.hasOutgoingTransition)
                            {
                                // Here the body is only the do-activity chain, so the channel
                                // offer may interrupt it at any step.
                                t = new Interrupt(t, y);
                            }
                            else if (childstate.entry.Count == 0 && childstate.doActivity.Count > 0 && childstate.hasOutgoingTransition)
                            {
                                // The body is Interrupt(doActivity, outgoing), and the offer joins
                                // the transitions that may interrupt the do-activity.
                                CSPProcess doActivityPart = ((Interrupt)t).FirstProcess;
                                CSPProcess restOfThing = ((Interrupt)t).SecondProcess;
                                List<CSPProcess> outgoing = new List<CSPProcess>();
                                outgoing.Add(restOfThing);
                                outgoing.Add(y);
                                t = new Interrupt(doActivityPart, new IndexChoice(outgoing));
                            }
                            else if (childstate.entry.Count > 0 && childstate.doActivity.Count == 0 && !childstate.hasOutgoingTransition)
                            {
                                // Here the body is only the entry chain, so the offer becomes
                                // available after the entry actions finish.
                                t = new Sequence(t, y);
                            }
                            else if (childstate.entry.Count > 0 && childstate.doActivity.Count == 0 && childstate.hasOutgoingTransition)
                            {
                                // The body is Sequence(entry, outgoing), so after the entry
                                // actions the offer is a further alternative to the transitions.
                                CSPProcess entryPart = ((Sequence)t).FirstProcess;
                                CSPProcess restOfThing = ((Sequence)t).SecondProcess;
                                List<CSPProcess> outgoing = new List<CSPProcess>();
                                outgoing.Add(restOfThing);
                                outgoing.Add(y);
                                t = new Sequence(entryPart, new IndexChoice(outgoing));
                            }
                            else if (childstate.entry.Count > 0 && childstate.doActivity.Count > 0 && !childstate.hasOutgoingTransition)
                            {

                                CSPProcess entryPart = ((Sequence)t).FirstProcess;
                                CSPProcess restOfThing = ((Sequence)t).SecondProcess;
                                // The body is Sequence(entry, doActivity), and the offer may
                                // interrupt the do-activity once the entry actions are done.
                                t = new Sequence(entryPart, new Interrupt(restOfThing, y));
                            }
                            else if (childstate.entry.Count > 0 && childstate.doActivity.Count > 0 && childstate.hasOutgoingTransition)
                            {
                                CSPProcess entryPart = ((Sequence)t).FirstProcess;
                                CSPProcess RestOfProcess = ((Sequence)t).SecondProcess;
                                CSPProcess doActivityPart = ((Interrupt)RestOfProcess).FirstProcess;
                                CSPProcess restOfThing = ((Interrupt)RestOfProcess).SecondProcess;


                                List<CSPProcess> outgoing = new List<CSPProcess>();
                                outgoing.Add(restOfThing);
                                outgoing.Add(y);
                                // Both wrappers are kept, and the offer is added to the choice of
                                // transitions that interrupts the do-activity.
                                t = new Sequence(entryPart, new Interrupt(doActivityPart, new IndexChoice(outgoing)));


                            }

                        }
                        else
                        {
                            // Vertices that are not states have no exit actions of their own, so
                            // only this state's exits follow the input.
                            if (exititems != null)
                            {
                                foreach (CSPProcess upper in channelNotifying)
                                {
                                    result.Add((new AtomicProcess(new Sequence(upper, exititems))));
                                }
                            }
                            else
                            {
                                foreach (CSPProcess upper in channelNotifying)
                                {
                                    result.Add((new AtomicProcess(upper)));
                                }
                            }

                            CSPProcess y = null;
                            if (result.Count == 1)
                            {
                                y = result[0];
                            }
                            else
                            {
                                y = new IndexChoice(result);
                            }
                            List<CSPProcess> outgoing = new List<CSPProcess>();
                            outgoing.Add(t);
                            outgoing.Add(y);
                            // For these vertices the stored process and the offer are always plain
                            // alternatives.
                            t = new IndexChoice(outgoing);

                        }

                        // Hashtable.Add throws on a key that already exists, so the old entry is
                        // removed before the rewritten body is stored.
                        StateDiagram.processTable.Remove(s.Name);
                        StateDiagram.processTable.Add(s.Name, t);
                    }
                }//end of foreach


            }//end of foreach
            // Set after all regions are done, so a later call does nothing.
            hasVisited = true;
        }

        private void TransformSubmachineState(ref CSPProcess p)
        {
            // The submachine's reference is read from refTable, so the submachine must have been
            // transformed before this state.
            CSPProcess processForSubmachine = ((CSPProcess)(StateDiagram.refTable[submachine.Name]));
            List<CSPProcess> processWithoutTarget = new List<CSPProcess>();

            List<CSPProcess> processWithTarget = HandleTransitionProcessWithTarget(ref processWithoutTarget);

            if (processWithTarget.Count == 1)
            {
                // Outgoing transitions run only after the submachine process terminates, so here
                // they follow it in sequence rather than interrupting it as they do in a composite
                // state.
                processForSubmachine = new Sequence(processForSubmachine, processWithTarget[0]);
            }
            else if (processWithTarget.Count > 1)
            {
                processForSubmachine = new Sequence(processForSubmachine, (new IndexChoice(processWithTarget)));
            }
            else
            {
                // With no transitions the state is just the submachine reference.
                hasOutgoingTransition = false;
            }
            p = processForSubmachine;

        }


        /// <summary>
        /// Prefixes the following process with the entry actions of this state.
        /// </summary>
        /// <param name="followingProcess"></param>
        /// <returns></returns>
        private CSPProcess AddEntryProcess(CSPProcess followingProcess)
        {
            // With no entry actions the following process is returned unchanged.
            if (Entry.Count == 0)
            {
                return followingProcess;
            }
            else
            {
                Event e;
                if (Entry.Count == 1)
                {


                    e = new Event(Entry[0].Name);
                    // A single entry action is a plain prefix, e -> following, which is the form
                    // ModifyProcessInEveryRegion turns into a Sequence before taking bodies apart.
                    return new EventPrefix(e, followingProcess);
                }
                else
                {

                    CSPProcess entryProcess = new Skip();
                    for (int i = Entry.Count - 1; i >= 0; i--)
                    {
                        e = new Event(Entry[i].Name);
                        entryProcess = new EventPrefix(e, entryProcess);
                    }

                    // Several entry actions run as one atomic chain before the following process:
                    // [a,b] gives Sequence(Atomic(a -> b -> Skip), following).
                    return (new Sequence(new AtomicProcess(entryProcess), followingProcess));
                }
            }
        }

        public CSPProcess GetExitProcess()
        {
            if (exit.Count == 0)
            {
                // Callers treat null as having no exit actions and skip the exit step.
                return null;
            }
            else
            {
                CSPProcess exitProcess = new Skip();
                for (int i = exit.Count - 1; i >= 0; i--)
                {

                    Event e = new Event(exit[i].Name);
                    exitProcess = new EventPrefix(e, exitProcess);

                }
                // Built from the last action back to the first, so the exits run in list order as
                // one atomic step.
                return (new AtomicProcess(exitProcess));
            }
        }


        public CSPProcess GetEntryProcess()
        {
            if (entry.Count == 0)
            {
                // Returns null rather than Skip when there are no entry actions, which lets
                // TransformSimpleState fall back to Skip itself.
                return null;
            }
            else
            {
                CSPProcess entryProcess = new Skip();
                for (int i = entry.Count - 1; i >= 0; i--)
                {
                    Event e = new Event(entry[i].Name);
                    entryProcess = new EventPrefix(e, entryProcess);

                }

                // Always atomic, even for a single action, unlike the plain prefix that
                // AddEntryProcess builds in that case.
                return (new AtomicProcess(entryProcess));
            }
        }

        #endregion

    }

    
}
