/*
 * Builds the CSP process for one UML region and records it in the shared StateDiagram tables.
 * Transform registers a DefinitionRef under the region's name and transforms the history
 * pseudostates, the states and the initial pseudostate. It then numbers the region's named
 * vertices. The body is a case process that picks the vertex whose number the region variable
 * holds, with the start process as the last, always-true entry. When the region has a history
 * pseudostate, each state's process in processTable is also prefixed with an event storing its
 * number, and deep history numbers nested states too.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.LTS;
using System.Collections;

namespace OBLAVIK.CSP.UmlTransformation
{
    public class Region : UmlElement
    {
         /// <summary>
         /// Transitions are only collected; Transform does not read them.
         /// </summary>
         List<Transition> transition = new List<Transition>();
         List<Vertex> subvertex = new List<Vertex>();
         /// <summary>
         /// Each constructor sets only one of these two owners and leaves the other null; Transform
         /// relies on state when it renames the region and compares containers.
         /// </summary>
         StateMachine stateMachine;
         State state;

         public Region(String id, String name, StateMachine sm)
             : base(id, name)
         {
             stateMachine = sm;
         }

         public Region(String id, String name, State s)
             : base(id, name)
         {
             state = s;
         }

        public List<Vertex> Subvertex
        {
            get { return subvertex; }
        }

        public void AddTransition(Transition t)
        {
            transition.Add(t);
        }

         public void  AddVertex(Vertex v)
         { 
            subvertex.Add(v); 
         }

         public StateMachine StateMachine
         {
             get { return stateMachine; }
         }

         public State State
         {
             get { return state; }
         }

         /// <summary>
         /// On return regionProcess holds the region's DefinitionRef; var names the variable that
         /// the body's case conditions test and becomes the body's parameter name.
         /// </summary>
         internal void Transform(ref CSPProcess regionProcess, string var)
         {
             DefinitionRef result = null;

             Hashtable table = StateDiagram.refTable;

             String regionName = name;

             // A region whose name starts with Region gets the owning state's name in front, and
             // the field is renamed too, so later calls use the same key; this needs the owning
             // state to be set.
             if (name.StartsWith("Region"))
             {
                 regionName = state.Name + name;
                 name = regionName;
             }

             string varname = var;

             Variable varhis = new Variable(varname);
             // The ref is stored before any vertex is transformed, so calling Transform on this
             // region again while it is being built returns this ref instead of rebuilding it.
             if (!table.ContainsKey(regionName))
             {
                 List<Expression> para = new List<Expression>();
                 para.Add(new Variable("i")); 
                 // The ref always carries a single argument named i, whatever var is.
                 result = new DefinitionRef(regionName,para.ToArray());
                 StateDiagram.refTable.Add(regionName, result);
             }
             else
             {
                 // Already built: hand back the stored ref and change nothing else.
                 regionProcess = (DefinitionRef)table[regionName];
                 return;
             }
             // With no vertices nothing below replaces this, so an empty region's body is Skip.
             CSPProcess lastBlock = new Skip();

             // No subvertes means to stop the whole process
             if (Subvertex.Count == 0)
                 lastBlock = new Skip();
  
             bool flag = false;

             CSPProcess startFrom = lastBlock;
                          
             List<Pseudostate> history = new List<Pseudostate>(); 

             //handle history node
             foreach (Vertex v in Subvertex)
             {
                 if(v is Pseudostate)
                 {
                     Pseudostate ps = (Pseudostate)v;
                     if (ps.Kind == PseudostateKind.shallowHistory)
                     {
                         // History pseudostates are transformed first; what they leave in
                         // lastBlock is overwritten once an initial pseudostate or a first state
                         // is transformed.
                         ps.Transform(ref lastBlock);
                     }
                     else if (ps.Kind == PseudostateKind.deepHistory)
                     {
                         ps.Transform(ref lastBlock);
                     }
                 }
             }

             //handle normal states & final state
             foreach (Vertex v in Subvertex)
             {
                 // Results are discarded here; the numbering loop later reads each vertex's
                 // entries from StateDiagram.refTable and processTable by name, so these
                 // transforms must run before it.
                 if (v is State && !(v is FinalState))
                 {
                     State s = (State)v;

                     CSPProcess rt1 = null;

                     s.Transform(ref rt1);
                 }
                 else if (v is FinalState)
                 {
                     FinalState s = (FinalState)v;
                     CSPProcess rt1 = null;
                     s.Transform(ref rt1);
                 }
             }

             //handle initial state
             foreach (Vertex v in Subvertex)
             {
                 if(v is Pseudostate)
                 {
                     Pseudostate ps = (Pseudostate)v;
                     if(ps.Kind == PseudostateKind.initial)
                     {
                         // The start process is whatever the initial pseudostate produces; with
                         // several initial pseudostates, the last one in Subvertex wins.
                         ps.Transform(ref lastBlock);
                         startFrom = lastBlock;
                         flag = true;
                     }
                 }                                   
             }

             //handle history node
             for (int i = 0; i < history.Count; ++i)
             {
                 CSPProcess rt1 = null;
                 history[i].Transform(ref rt1);
             }

             //if no initial node , we assume first state is the initial node
             if (!flag && Subvertex.Count > 0)
             {
                 // Fallback start: the first vertex is cast to State, so it must be one whenever
                 // no initial pseudostate exists.
                 State s = (State)Subvertex[0];
                 s.Transform(ref lastBlock);
                 startFrom = lastBlock;
             }

             // processStack and conditionStack grow in step, so each process pairs with the
             // condition at the same index.
             List<CSPProcess> processStack = new List<CSPProcess>();

             List<Expression> conditionStack = new List<Expression>();

             //history to each state
             Vertex history1 = Subvertex.Find(item => ((item is OBLAVIK.CSP.UmlTransformation.Pseudostate) && 
                 (((OBLAVIK.CSP.UmlTransformation.Pseudostate)item).Kind == PseudostateKind.shallowHistory || 
                 ((OBLAVIK.CSP.UmlTransformation.Pseudostate)item).Kind == PseudostateKind.deepHistory)));

             // Name of the vertex whose registered process is the start process; after the loop
             // its process gets the reset event.
             String gobackname = "";

             int number = 0;

             State stackContainer= this.State;

             while (stackContainer != null)
             {
                 if (null != stackContainer.Regions.Find(item => item.Subvertex.Find(item1 => item1 is OBLAVIK.CSP.UmlTransformation.Pseudostate && 
                     ((OBLAVIK.CSP.UmlTransformation.Pseudostate)item1).Kind == PseudostateKind.deepHistory) != null))
                 {
                     break;
                 }
                 stackContainer = stackContainer.Container.state;
             }

             if (stackContainer != null)
             {
                 while (!(stackContainer.Regions[0] == this))
                 {
                     stackContainer = (State)stackContainer.Regions[0].Subvertex.Find(v => (v is State) && (((State)v).Kind == StateKind.composite));
                     if (stackContainer != null && stackContainer.Regions[0] != null)
                     {
                         // do nothing
                     }
                     else
                     {
                         break;
                     }
                 }
             } 

             // Numbering example, assuming named vertices A, B and C in that order, with A's ref
             // being the start process. A takes 1 and gives it back, then B gets 1 and C gets 2.
             // The case entries are variable == 1 for B, variable == 2 for C, and true for the
             // start. Unnamed vertices are skipped and take no number.
             foreach (Vertex v in Subvertex)
             {
                 if (v.Name.Length > 0)
                 {
                     CSPProcess rt1 = (CSPProcess)StateDiagram.refTable[v.Name];

                     Variable varName = new Variable((++number).ToString());

                     // The comparison is by reference against startFrom.
                     if (rt1 != startFrom)
                     {

                         if (!(null == history1))
                         {
                             if (v is State && !(v is OBLAVIK.CSP.UmlTransformation.FinalState))
                             {
                                 CSPProcess postfix = (CSPProcess)StateDiagram.processTable[v.Name];

                                 // With a history pseudostate named H, the state numbered 2 has
                                 // its process prefixed with the event {varH=2}, replacing its
                                 // processTable entry.
                                 Event tempEvent = new Event("{var" + history1.Name + "=" + varName + "}");

                                 CSPProcess tempPostfix = new EventPrefix(tempEvent, postfix);

                                 StateDiagram.processTable.Remove(v.Name);
                                 StateDiagram.processTable.Add(v.Name, tempPostfix);

                             }
                             if (v is OBLAVIK.CSP.UmlTransformation.FinalState)
                             {
                                 CSPProcess postfix = (CSPProcess)StateDiagram.processTable[v.Name];

                                 // A final state resets the history value to 0; numbering starts
                                 // at 1, so after a reset only the always-true start entry's
                                 // condition holds.
                                 Event tempEvent = new Event("{var" + history1.Name + "=0}");

                                 CSPProcess tempPostfix = new EventPrefix(tempEvent, postfix);

                                 StateDiagram.processTable.Remove(v.Name);
                                 StateDiagram.processTable.Add(v.Name, tempPostfix);
                             }

                             if ((history1 is Pseudostate && ((Pseudostate)history1).Kind == PseudostateKind.deepHistory))
                             {
                                 // Deep history: breadth-first walk through the first region of
                                 // each composite state, visiting nested simple and composite
                                 // states.
                                 Queue<Vertex> q = new Queue<Vertex>();
                                 q.Enqueue(v);
                                 while (q.Count > 0)
                                 {
                                     Vertex cur = q.Dequeue();
                                     if (cur is State)
                                     {
                                         if (((State)cur).Kind == StateKind.composite)
                                         {
                                             foreach (Vertex q0 in ((State)cur).Regions[0].Subvertex)
                                             {
                                                 if ((q0 is State && (((State)q0).Kind == StateKind.composite ||
                                                     ((State)q0).Kind == StateKind.simple)))
                                                 {
                                                     q.Enqueue(q0);
                                                 }
                                             }

                                             // A composite state nested below this region gets its
                                             // own ref in the case, guarded by the next number; no
                                             // event records that number.
                                             if(cur.Container.state != null && cur.Container.State != this.State)
                                             {
                                                 List<Expression> parameters1 = new List<Expression>();
                                                 parameters1.Add(new Variable("0"));
                                                 CSPProcess rt2 = (CSPProcess)StateDiagram.refTable[cur.Name];
                                                 processStack.Add(rt2);
                                                 conditionStack.Add(new PrimitiveApplication("==",varhis,new Variable((++number).ToString())));
                                             }                                     
                                         }
                                         else if(((State)cur).Kind == StateKind.simple)
                                         {
                                             if(cur != v)
                                             {
                                                 // A nested final state resets the history value and
                                                 // still uses up a number.
                                                 if (cur is FinalState)
                                                 {
                                                     CSPProcess postfix = (CSPProcess)StateDiagram.processTable[cur.Name];

                                                     Event tempEvent = new Event("{var" + history1.Name + "=0}");

                                                     CSPProcess tempPostfix = new EventPrefix(tempEvent, postfix);

                                                     StateDiagram.processTable.Remove(cur.Name);
                                                     StateDiagram.processTable.Add(cur.Name, tempPostfix);

                                                     ++number;

                                                 }
                                                 else
                                                 {
                                                     CSPProcess postfix = (CSPProcess)StateDiagram.processTable[cur.Name];

                                                     // A nested simple state records the next number, and
                                                     // if its container is a composite state, its ref is
                                                     // added to the case under that same number.
                                                     Event tempEvent = new Event("{var" + history1.Name + "=" + (++number) + "}");

                                                     CSPProcess tempPostfix = new EventPrefix(tempEvent, postfix);

                                                     StateDiagram.processTable.Remove(cur.Name);
                                                     StateDiagram.processTable.Add(cur.Name, tempPostfix);
                                                     if (cur.Container.state != null && cur.Container.state.Kind == StateKind.composite)
                                                     {
                                                         List<Expression> parameters1 = new List<Expression>();
                                                         parameters1.Add(new Variable("0"));
                                                         CSPProcess rt2 = (CSPProcess)StateDiagram.refTable[cur.Name];
                                                         processStack.Add(rt2);
                                                         conditionStack.Add(new PrimitiveApplication("==", varhis, new Variable(number.ToString())));
                                                     }                                             

                                                 }                                             
                                             }
                                         }                                         
                                     }
                                 }
                             }

                         }

                         // Pseudostates take a number but add no case entry.
                         if (! (v is OBLAVIK.CSP.UmlTransformation.Pseudostate))
                         {
                             processStack.Add(rt1);
                             conditionStack.Add(new PrimitiveApplication("==",varhis,varName));
                         }

                       
                     }
                     else
                     {
                         gobackname = v.Name;
                         // The start vertex hands its number back, so the next vertex reuses it.
                         number--;
                     }
                 }
             }

             if (!(null == history1))
             {
                 // The start vertex's process also resets the history value to 0.
                 CSPProcess postfix = (CSPProcess)StateDiagram.processTable[gobackname];

                 Event tempEvent = new Event("{var" + history1.Name + "=0}");

                 CSPProcess tempPostfix = new EventPrefix(tempEvent, postfix);

                 StateDiagram.processTable.Remove(gobackname);
                 StateDiagram.processTable.Add(gobackname, tempPostfix);
             }

             // Always-true last entry: the start process.
             processStack.Add(startFrom);
             conditionStack.Add(new BoolConstant(true));

             // With only that entry, lastBlock is left as it is, which is the start process
             // whenever one was set.
             if (processStack.Count > 1)
                 lastBlock = new CaseProcess(processStack.ToArray(), conditionStack.ToArray());
             List<string> varNames = new List<string>();
             varNames.Add(varname);
             // The body goes into StateDiagram under the region name with var as its parameter
             // name, while the caller gets the ref built above.
             StateDiagram.AddToTable(regionName, lastBlock, varNames.ToArray());
             regionProcess = result;

         }
    }

}
