/*
 * Implements event prefixing: the process performs one event, optionally running an assignment on
 * the global variables, and then behaves as its continuation Process. The event name is computed
 * from the current global environment on each query. MoveOneStep produces the single successor and
 * records which globals the assignment reads and writes; the other members report enabled, fair
 * and current events and serve the static passes for alphabets, variables, channels and name
 * conflicts. ClearConstant rewrites in place or clones, while Instantiate always builds a new
 * prefix with a registered ProcessID.
 */
using System;
using System.Text;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using Environment = OBLAVIK.ModelChecking.Expressions.Environment;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// The assignment is optional; a null AssignmentExpr marks a plain event.
    /// </summary>
    public sealed class EventPrefix : ProcessBase
    {
        Event Event;
        private ProcessBase Process;
        private Expression AssignmentExpr;
        
        public EventPrefix(Event e, Expression assignment, ProcessBase process)
        {
            Event = e;
            AssignmentExpr = assignment;
            Process = process;
        }

        /// <summary>
        /// Returns at most one successor: a null evt matches any event, otherwise evt must equal
        /// the event name in this state, and a mismatch gives an empty list.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, String evt)
        {
            String CurrentEvent = Event.GetEventName(eStep.GlobalEnv);
            if (evt == null || evt == CurrentEvent)
            {
                List<VM> results = new List<VM>(1);
                Environment clonedGlobalEnv = eStep.GlobalEnv;
                List<string> gVariablesToRead = new List<string>();
                // The assignment runs on a clone so the source state's environment is unchanged,
                // and the global variables it writes and reads are attached to the successor.
                if (AssignmentExpr != null)
                {
                    var newGlobalEnv = clonedGlobalEnv.GetClone();
                    List<string> gVariablesToWrite = new List<string>();
                    EvaluatorDenotational.Evaluate(AssignmentExpr, newGlobalEnv, gVariablesToWrite,
                        gVariablesToRead);

                    VM target = new VM(Process, CurrentEvent, newGlobalEnv, eStep.Channels);
                    target.AddGVariablesToWrite(gVariablesToWrite);
                    target.AddGVariablesToRead(gVariablesToRead);
                    results.Add(target);
                }
                else
                {
                    // With no assignment nothing is written, so the successor shares the source's
                    // environment object.
                    results.Add(new VM(Process, CurrentEvent, clonedGlobalEnv, eStep.Channels));
                }
                return results;                
            }
            else
            {
                return new List<VM>(0);
            }            
        }        

        public override String ToString()
        {
            if (AssignmentExpr != null)
                return "(" + Event + "{" + AssignmentExpr + "} ->" + Process.ToString() + ")";
            else
                return "(" + Event + "->" + Process.ToString() + ")";    
        }

        /// <summary>
        /// The continuation's alphabet is gathered first and extended; only plain events are added,
        /// so events carrying an assignment are left out.
        /// </summary>
        public override List<String> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            List<String> mergedAlphabet = Process.GetAlphabets(visitedDefinitionRefs);
            if (AssignmentExpr == null)
            {
                foreach (Expression ar in Event.ExpressionList)
                {
                    // Vars is rebuilt before it is tested; any variable in the event's expressions
                    // is rejected because the name is computed below without an environment.
                    ar.BuildVars();
                    if (ar.Vars.Count > 0)
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet.");
                        builder.AppendLine("CAUSE - Event " + Event + " contains global variables!");
                        builder.AppendLine("REMEDY - 1) Avoid using global variables in events 2) Or manually specify the alphabet of the relevant process using the following syntax: \n\r\t #alphabet someProcess {X}; \n\rwhere X is a set of event names.");

                        throw new RuntimeException(builder.ToString());
                    }
                }
                // A null environment is used since the check above ensures no expression needs a
                // variable.
                String currentEvent = Event.GetEventName(null);
                if (!mergedAlphabet.Contains(currentEvent))
                    mergedAlphabet.Add(currentEvent);
            }
            return mergedAlphabet;
        }    

        /// <summary>
        /// table maps an event base name to 0 for plain events or 1 for events with an assignment,
        /// and a name must keep one kind across the process. Keys are compared on the text before
        /// the first '.', e.g. key "a.1" matches base name "a". A clash throws; otherwise the base
        /// name is added only if no matching key exists yet, and the walk continues into the
        /// continuation.
        /// </summary>
        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            int indicator = 0;
            if (AssignmentExpr != null) indicator = 1;

            bool seen = false;
            foreach (KeyValuePair<string, int> kv in table)
            {
                String s = kv.Key;
                if (s.Split('.')[0] == Event.BaseName)
                {
                    if (kv.Value != indicator)
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("ERROR - OBLAVIK found a possible synchronization barrier and a local data action shares the same base name \"" + Event.BaseName + "\"!");
                        builder.AppendLine("CAUSE - Action \"" + Event.BaseName + "\" serves as both a local action and a possible synchronization barrier!");
                        builder.AppendLine("REMEDY - Change event/action \"" + Event.BaseName + "\" to a different name.");

                        throw new RuntimeException(builder.ToString());
                    }
                    else
                    {
                        seen = true;
                    }
                }
            }
            if (!seen)
                table.Add(Event.BaseName, indicator);
            Process.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }        

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> mergedList = Process.GetGlobalVariables(visitedDef);
            if (AssignmentExpr != null)
            {
                //Event with assignment will modify the variables
                foreach (String var in AssignmentExpr.Vars)
                    if (!mergedList.Contains(var)) mergedList.Add(var);
            }
            return mergedList;
        }        

        public override List<string> GetChannels(List<string> visitedDef)
        {
            return Process.GetChannels(visitedDef);
        }

        /// <summary>
        /// The assignment is evaluated only as a check: its result stays on a cloned environment
        /// that is thrown away, and any error it raises is not caught here.
        /// </summary>
        public override List<string> GetEnabled(VM eStep)
        {
            List<String> availableList = new List<string>(1);
            availableList.Add(Event.GetEventName(eStep.GlobalEnv));

            if (AssignmentExpr != null)
            {
                //Check if there is out of range error
                Environment currenEnv = eStep.GlobalEnv.GetClone();
                EvaluatorDenotational.Evaluate(AssignmentExpr, currenEnv);
            }

            return availableList;
        }

        public override List<String> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            // The event counts only when its annotation matches the requested kind: WeakLive needs
            // isWeak and isLive, StrongLive needs isLive without isWeak, WeakFair needs isWeak
            // without isLive, StrongFair needs neither; e.g. isWeak true and isLive false selects
            // only WeakFair events. Any other case gives an empty list.
            List<String> eventsToReturn = new List<string>(1);            
            if (Event.EventType == EventType.WeakLive && isWeak && isLive)
            {
                eventsToReturn.Add(Event.GetEventName(eStep.GlobalEnv));
            }
            else if (Event.EventType == EventType.StrongLive && !isWeak && isLive)
            {
                eventsToReturn.Add(Event.GetEventName(eStep.GlobalEnv));
            }
            else if (Event.EventType == EventType.WeakFair && isWeak && !isLive)
            {
                eventsToReturn.Add(Event.GetEventName(eStep.GlobalEnv));
            }
            else if (Event.EventType == EventType.StrongFair && !isWeak && !isLive)
            {
                eventsToReturn.Add(Event.GetEventName(eStep.GlobalEnv));
            }
            return eventsToReturn;
        }

        /// <summary>
        /// Event is always one, so return itself
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        public override List<String> GetCurrentEvents(VM eStep)
        {
            // Unlike GetEnabled, the assignment is not evaluated here.
            List<String> eventsToReturn = new List<string>(1);
            eventsToReturn.Add(Event.GetEventName(eStep.GlobalEnv));
            return eventsToReturn;
        }

        /// <summary>
        /// needClone builds a new prefix from cleared copies of the event, assignment and
        /// continuation; otherwise those three fields are replaced in place and this object is
        /// returned.
        /// </summary>
        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (needClone)
            {
                if (AssignmentExpr != null)
                {
                    Expression expr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, needClone);

                    EventPrefix clonedEvent = new EventPrefix(Event.ClearConstant(avoidsVars, constMapping, needClone), expr, Process.ClearConstant(avoidsVars, constMapping, needClone));
                    return clonedEvent;
                }
                else
                {
                    EventPrefix clonedEvent = new EventPrefix(Event.ClearConstant(avoidsVars, constMapping, needClone), null, Process.ClearConstant(avoidsVars, constMapping, needClone));
                    return clonedEvent;
                }
            }
            else
            {
                Event = Event.ClearConstant(avoidsVars, constMapping, needClone);
                Process = Process.ClearConstant(avoidsVars, constMapping, needClone);

                if (AssignmentExpr != null)
                {
                    AssignmentExpr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, needClone);
                }

                return this;
            }
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            // The continuation is instantiated first because its ProcessID is part of this
            // prefix's key, e.g. event a over a continuation with ID X gives "a>X", and with an
            // assignment e the key is "a{e}>X".
            ProcessBase instanceProcess = Process.Instantiate(avoidsVars, constMapping, dataManager);
            if (AssignmentExpr != null)
            {
                Expression assignment = AssignmentExpr.ClearConstant(avoidsVars, constMapping, true);
                Event _event = Event.ClearConstant(avoidsVars, constMapping, true);
                var instance = new EventPrefix(_event, assignment, instanceProcess);
                instance.ProcessID = dataManager.InitializeProcessID(_event + "{" + assignment + "}>" + instanceProcess.ProcessID);
                return instance;
            }
            else
            {
                Event _event = Event.ClearConstant(avoidsVars, constMapping, true);
                var instance = new EventPrefix(_event, null, instanceProcess);
                instance.ProcessID = dataManager.InitializeProcessID(_event + ">" + instanceProcess.ProcessID);
                return instance;
            }
        }
    }
}
