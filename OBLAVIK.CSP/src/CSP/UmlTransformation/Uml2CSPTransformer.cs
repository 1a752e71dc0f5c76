using System.Collections.Generic;
using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.UmlTransformation
{
    public class Uml2CSPTransformer
    {
        private StateDiagram diagram;

        public Uml2CSPTransformer(StateDiagram sd)
        {
            diagram = sd;
            // StateDiagram keeps its tables in static fields, so they are cleared here; otherwise
            // processes, channels and variables from an earlier diagram would leak into this
            // specification.
            StateDiagram.Reset();
        }

        //Transforms a UML state diagram into a CSP process, store the generated CSP process in the specifyication object;   
        public void Transform2CSP(Specification spec, string MODELNAME)
        {
            List<CSPProcess> processList = new List<CSPProcess>();

            //sort the state machines in according to their mutual invocations, 
            //hierarchical state machines are all put at the end of the queue

            List<StateMachine> SMList = new List<StateMachine>(diagram.StateMachines);
            List<StateMachine> SortedSMList = new List<StateMachine>();


            // The loop stops once a pass adds nothing. Machines whose references never fall to
            // zero, such as ones in a cycle, never reach SortedSMList, so they are never
            // transformed.
            int previousCount = SortedSMList.Count;
            int currentCount = SMList.Count;
            while (previousCount < currentCount)
            {
                foreach (StateMachine sm in SMList)
                {
                    StateMachine sm1 = sm;
                    // On the first pass this picks up machines that already have no references. On
                    // later passes machines already in SortedSMList are skipped, because ones queued
                    // by the later check are still in SMList.
                    if (sm1.referencingStateMachines.Count == 0 && !SortedSMList.Contains(sm1))
                    {
                        //This state machine is not submachine and not has any submachine, add it to the Queue first
                        SortedSMList.Add(sm1);
                    }
                }

                //Remove processes that have been added to the queue
                foreach (StateMachine sm in SortedSMList)
                {
                    StateMachine sm1 = sm;
                    SMList.Remove(sm1);
                }
                foreach (StateMachine sm1 in SMList)
                {
                    StateMachine sm2 = sm1;
                    //remove the processes that has processes in the queue as their children
                    foreach (StateMachine sm3 in SortedSMList)
                    {
                        StateMachine sm4 = sm3;
                        // This drops only machines already placed in the queue. A machine is
                        // therefore queued only after every machine in its
                        // referencingStateMachines list has been queued.
                        sm2.referencingStateMachines.Remove(sm4);
                    }
                    //this process now has no child, should be added to the queue
                    if (sm2.referencingStateMachines.Count == 0)
                    {
                        SortedSMList.Add(sm2);
                    }
                }

                //adjust previousCount
                if (SortedSMList.Count == previousCount)
                {
                    break;
                }
                previousCount = SortedSMList.Count;
            }

            List<CSPProcess> smProcess = new List<CSPProcess>();


            //Call the transformation method on each state machine to get the CSPProcess
            foreach (StateMachine sm in SortedSMList)
            {
                StateMachine sm1 = sm;
                CSPProcess additionalProcess = null;
                // Transform fills additionalProcess through the ref parameter, and that value is
                // what gets added to the lists.
                sm1.Transform(ref additionalProcess);
                processList.Add(additionalProcess);

                // Only machines that no other machine references go into smProcess, which is
                // interleaved as the top-level model below.
                if (sm1.referencedStateMachines.Count == 0)
                {
                    smProcess.Add(additionalProcess);
                }

                //check all connection points of this machine
                foreach (Pseudostate connectionPoint in sm1.ConnectionPoint)
                {
                    Pseudostate p = connectionPoint;
                    if (p.Kind == PseudostateKind.stateMachineEntry)
                    {
                        smProcess.Add(
                            new DefinitionRef(p.Name, new List<Expression>().ToArray()));
                    }
                }

                //check all reference points of this machine
                foreach (Pseudostate referencePoint in sm1.referencePoint)
                {
                    Pseudostate p = referencePoint;
                    if (p.Kind == PseudostateKind.exitPointReference)
                    {
                        // The reference point is renamed before its name is used, so the
                        // DefinitionRef points at the inner name rather than the reference name.
                        p.Alter2InnerName();
                        smProcess.Add(new DefinitionRef(p.Name, new List<Expression>().ToArray()));
                    }
                }
            }

            // Dummy processes run in parallel with the machines, so they are joined to the machine
            // processes with IndexParallel instead of being interleaved.
            if (StateDiagram.dummyProcesses.Count > 0)
            {
                List<CSPProcess> pList = new List<CSPProcess>();
                pList.AddRange(StateDiagram.dummyProcesses);

                if (processList.Count == 1)
                {
                    pList.Add(processList[0]);
                }
                else
                {
                    pList.Add(new IndexInterleave(smProcess));
                }
                StateDiagram.AddToTable(MODELNAME, new IndexParallel(pList), null);
            }
            else
            {
                if (processList.Count == 1)
                {
                    StateDiagram.AddToTable(MODELNAME, processList[0], null);
                }
                else
                {
                    // With several machines the model interleaves smProcess, which holds the
                    // top-level machines and the entry/exit references, as the dummy branch above
                    // does.
                    StateDiagram.AddToTable(MODELNAME, new IndexInterleave(smProcess), null);
                }
            }

            //finally, put processes with their names in a mapping
            Dictionary<string, Definition> defTable = new Dictionary<string, Definition>(16);
            // Every process in the shared table becomes a Definition. Processes that have
            // parameter names in processVarTable get them; all others get null.
            foreach (string defName in StateDiagram.processTable.Keys)
            {
                Definition def = null;
                if (StateDiagram.processVarTable.ContainsKey(defName))
                {
                    def = new Definition(defName, (string[])StateDiagram.processVarTable[defName], (CSPProcess)StateDiagram.processTable[defName]);
                }
                else
                {
                    def = new Definition(defName, null, (CSPProcess)StateDiagram.processTable[defName]);
                }
                defTable.Add(defName, def);
            }

            spec.DefinitionDatabase = defTable;
            // The channel database and valuation are handed over as the shared static objects, so
            // a later Reset or transformation can affect what spec sees.
            spec.ChannelDatabase = StateDiagram.channelDatabase;
            spec.SpecValuation = StateDiagram.specValuation;
        }
    }
}
