/*
 * Checks timed trace refinement between an implementation and a specification process by exploring
 * pairs of an implementation configuration and a normalized specification state. Timer 1 is added
 * to both sides at the start and reset after each visible event, so on every visible step the
 * implementation's possible delay since the last visible event must fall within the union of
 * delays the specification allows, or the check fails with a message and a counterexample trace.
 * Depth-first and breadth-first variants share this logic and differ in how they rebuild the
 * trace. Untimed pairs fall back to the base class check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.LTS;
using Specification = OBLAVIK.CSP.LTS.Specification;

namespace OBLAVIK.RTS.Assertions
{
    public class RTSAssertionRefinementTime : RTSAssertionRefinement
    {
        /// <summary>
        /// Only printed in the result settings by this class.
        /// </summary>
        public static bool TauUrgency;
        public string CounterExampleMessage;

        /// <summary>
        /// Set to false by the Continue button of DivergenceCheckForm; this class does not read it.
        /// </summary>
        public static bool ApplyNormalizationInTimedRefinementAssertion;

        public RTSAssertionRefinementTime(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            // Timer 1 is added and reset by the checks below; the base starts timer ids at 2.
            InitTimerID = 2;
        }

        public override void RunVerification()
        {
            // The timed search runs when either side is timed; otherwise the base refinement check
            // runs unchanged.
            if (ImplementationProcess.IsTime() || SpecificationProcess.IsTime())
            {
                Specification.TimedRefinementAssertion = true;

                // ShortestPath selects the breadth-first search, which yields a shortest
                // counterexample trace.
                if (ShortestPath)
                {
                    BFSVerification();
                }
                else
                {
                    DFSVerification(); ;
                }
                return;
            }

            base.RunVerification();
        }

        /// <summary>
        /// Depth-first search over pairs of one implementation configuration and one normalized
        /// specification state, using three stacks pushed and popped in step so each popped task
        /// meets its own specification state and depth.
        /// </summary>
        private void DFSVerification()
        {
            // Keys are the specification state key joined with the implementation configuration
            // ID, so one implementation state paired with different specification sets is explored
            // separately.
            StringHashTable visitedStates = new StringHashTable(Ultility.MC_INITIAL_SIZE);
            Stack<RTSConfiguration> tasks = new Stack<RTSConfiguration>(1024);

            Stack<NormalizedStateTime> specTasks = new Stack<NormalizedStateTime>(1024);

            // Holds the depth of each pending task; the root has depth 0.
            Stack<Int32> depthStack = new Stack<int>(1024);
            depthStack.Push(0);

            // Records the depth of each entry in CounterExampleTrace, index for index, so the
            // trace can be cut back on backtracking.
            List<Int32> statusStack = new List<int>(1024);

            RTSConfiguration Initialstate = (RTSConfiguration)InitialStep;
            RTSConfiguration is0 = (RTSConfiguration)InitSpecStep;


            // A copy with a cloned zone, so adding timer 1 does not alter the zone of InitialStep.
            RTSConfiguration newConfiguration = new RTSConfiguration(Initialstate.Process, Initialstate.Event, null, Initialstate.GlobalEnv, false,
                                                               Initialstate.DBM.Clone());

            //reset or create a new timer for output event
            newConfiguration.DBM.AddTimer((byte)1);
            tasks.Push(newConfiguration);


            List<RTSConfiguration> tempStates = new List<RTSConfiguration>(1);
            newConfiguration = new RTSConfiguration(is0.Process, is0.Event, null, is0.GlobalEnv, false,
                                                               is0.DBM.Clone());

            //reset or create a new timer for output event
            newConfiguration.DBM.AddTimer((byte)1);
            tempStates.Add(newConfiguration);


            List<RTSConfiguration> tempStates2 = new List<RTSConfiguration>();
            tempStates2.Add(newConfiguration);

            // The specification starts as a single configuration; its clock-1 interval is read
            // here, when timer 1 has just been added.
            NormalizedStateTime normalizedState = new NormalizedStateTime(tempStates2);
            specTasks.Push(normalizedState);

            while (tasks.Count > 0)
            {
                if (CancelRequested)
                {
                    //just return, doesn't matter
                    return;
                }

                newConfiguration = tasks.Pop();
                normalizedState = specTasks.Pop();

                int count = depthStack.Pop();


                // Backtracking: trace entries at the popped depth or deeper are dropped, leaving
                // the path to this task's parent. E.g. trace depths [0,1,2] and a popped depth of
                // 2 leave [0,1]. The count > 0 test skips the root, when the list is still empty.
                while (count > 0 && statusStack[statusStack.Count - 1] >= count)
                {
                    var index = statusStack.Count - 1;
                    statusStack.RemoveAt(index);
                    CounterExampleTrace.RemoveAt(index);
                }

                // Only visible events are timed; τ moves and the initial step pass through
                // unchecked.
                if (newConfiguration.Event != "τ" && newConfiguration.Event != "init")
                {
                    //one clock can have at most one lower bound with respect to a given value, no matter how many timers.
                    //lower bound = upper bound = timer value, lower bound = upper bound = ∞
                    //when lower bound = ∞, it means that the tool has stopped too early when making symbolic observation

                    int lower = newConfiguration.DBM.GetGTimerLower();
                    // Lower and upper bound of the time since the last visible event in the
                    // implementation's zone.
                    int upper = newConfiguration.DBM.GetGTimerUpper();

                    // Fails when the implementation range is not inside the specification's
                    // intervals, e.g. implementation [0,5] against specification [0,3].
                    if (!normalizedState.Interval.ContainsInterval(lower, upper))
                    {
                        // An upper bound of Int32.MaxValue is shown as unbounded.
                        if (upper == Int32.MaxValue)
                        {
                            CounterExampleMessage = "After the execution, event " +
                                                    newConfiguration.Event + " can occur during [" +
                                                    lower + ",∞] in " +
                                                    StartingProcess +
                                                    ", but only can occur during " + normalizedState.Interval +
                                                    " in " +
                                                    SpecProcess + ".";
                        }
                        else
                        {
                            CounterExampleMessage = "After the execution, event " +
                                                    newConfiguration.Event + " can occur during [" +
                                                    lower + "," + upper + "] in " + StartingProcess +
                                                    ", but only can occur during " + normalizedState.Interval +
                                                    " in " +
                                                    SpecProcess + ".";
                        }

                        // The trace still ends at the parent, because the violating configuration
                        // is added only after this check.
                        VerificationResult = VerificationResultType.Invalid;
                        NoOfStates = visitedStates.Count;
                        return;
                    }

                    //reset just this one timer, note that the clock is of the type double in the OBLAVIK MC syntax.
                    newConfiguration.DBM = newConfiguration.DBM.Clone();
                    newConfiguration.DBM.ResetTimer((byte)1);

                    // Both sides restart timer 1 at this visible event, so the next visible event
                    // is measured from here.
                    normalizedState.ResetTimer();
                }

                CounterExampleTrace.Add(newConfiguration);
                statusStack.Add(count);

                // τ-closing before taking the key makes specification sets that differ only by τ
                // moves share a visited entry.
                normalizedState.TauReachable(); //do tau reachable first

                string nState = normalizedState.GetCompressedState();

                string tempState = nState + newConfiguration.GetID();
                if (!visitedStates.ContainsKey(tempState))
                {
                    visitedStates.Add(tempState);

                    // All successors of the implementation configuration; each counts as one
                    // transition.
                    List<RTSConfiguration> toProcessStates = newConfiguration.MakeOneMoveLocal();
                    Transitions += toProcessStates.Count;

                    foreach (RTSConfiguration conf in toProcessStates)
                    {
                        // A τ step leaves the specification where it is, so the same normalized
                        // state object is pushed again and is shared with this task.
                        if (conf.Event == "τ")
                        {
                            tasks.Push(conf);
                            specTasks.Push(normalizedState);
                            depthStack.Push(count + 1);
                        }
                        else
                        {
                            //make next move
                            NormalizedStateTime toSpecConfiguration = normalizedState.MakeOneMove(conf.Event);
                            tasks.Push(conf);
                            specTasks.Push(toSpecConfiguration);
                            depthStack.Push(count + 1);
                        }
                    }
                }
            }

            // No explored pair violated timing, so the assertion holds and no trace is kept.
            CounterExampleTrace = null;
            VerificationResult = VerificationResultType.Valid;
            NoOfStates = visitedStates.Count;
        }

        /// <summary>
        /// Breadth-first version of the depth-first search: the queues are filled in step, and
        /// instead of depths each task carries its own full path, copied for each successor, so a
        /// violation is found at the smallest depth.
        /// </summary>
        private void BFSVerification()
        {
            StringHashTable visitedStates = new StringHashTable(Ultility.MC_INITIAL_SIZE);
            Queue<RTSConfiguration> tasks = new Queue<RTSConfiguration>(1024);

            Queue<NormalizedStateTime> specTasks = new Queue<NormalizedStateTime>(1024);

            // Holds the path from the root to each queued task, its last entry being that task.
            Queue<List<RTSConfiguration>> depthStack = new Queue<List<RTSConfiguration>>(1024);


            RTSConfiguration Initialstate = (RTSConfiguration)InitialStep;
            RTSConfiguration is0 = (RTSConfiguration)InitSpecStep;


            RTSConfiguration newConfiguration = new RTSConfiguration(Initialstate.Process, Initialstate.Event, null, Initialstate.GlobalEnv, false,
                                                               Initialstate.DBM.Clone());

            //reset or create a new timer for output event
            newConfiguration.DBM.AddTimer((byte)1);
            tasks.Enqueue(newConfiguration);


            List<RTSConfiguration> firsttrace = new List<RTSConfiguration>();
            firsttrace.Add(newConfiguration);
            depthStack.Enqueue(firsttrace);

            List<RTSConfiguration> tempStates = new List<RTSConfiguration>(1);

            newConfiguration = new RTSConfiguration(is0.Process, is0.Event, null, is0.GlobalEnv, false,
                                                               is0.DBM.Clone());

            //reset or create a new timer for output event
            newConfiguration.DBM.AddTimer((byte)1);
            tempStates.Add(newConfiguration);


            List<RTSConfiguration> tempStates2 = new List<RTSConfiguration>();
            tempStates2.Add(newConfiguration);

            NormalizedStateTime normalizedState = new NormalizedStateTime(tempStates2);
            specTasks.Enqueue(normalizedState);

            while (tasks.Count > 0)
            {
                if (CancelRequested)
                {
                    //just return, doesn't matter
                    return;
                }

                newConfiguration = tasks.Dequeue();
                normalizedState = specTasks.Dequeue();
                List<RTSConfiguration> currentTrace = depthStack.Dequeue();

                if (newConfiguration.Event != "τ" && newConfiguration.Event != "init")
                {
                    //one clock can have at most one lower bound with respect to a given value, no matter how many timers.
                    //lower bound = upper bound = timer value, lower bound = upper bound = ∞
                    //when lower bound = ∞, it means that the tool has stopped too early when making symbolic observation

                    int lower = newConfiguration.DBM.GetGTimerLower();
                    int upper = newConfiguration.DBM.GetGTimerUpper();

                    if (!normalizedState.Interval.ContainsInterval(lower, upper))
                    {
                        // As in the depth-first search, the trace ends before the violating event.
                        CounterExampleTrace.AddRange(currentTrace.GetRange(0, currentTrace.Count - 1));
                        if (upper == Int32.MaxValue)
                        {
                            CounterExampleMessage = "After the execution, event " +
                                                    newConfiguration.Event + " can occur during [" +
                                                    lower + ",∞] in " +
                                                    StartingProcess +
                                                    ", but only can occur during " + normalizedState.Interval +
                                                    " in " +
                                                    SpecProcess + ".";
                        }
                        else
                        {
                            CounterExampleMessage = "After the execution, event " +
                                                    newConfiguration.Event + " can occur during [" +
                                                    lower + "," + upper + "] in " + StartingProcess +
                                                    ", but only can occur during " + normalizedState.Interval +
                                                    " in " +
                                                    SpecProcess + ".";
                        }

                        VerificationResult = VerificationResultType.Invalid;
                        NoOfStates = visitedStates.Count;
                        return;
                    }

                    //reset just this one timer, note that the clock is of the type double in the OBLAVIK MC syntax.
                    newConfiguration.DBM = newConfiguration.DBM.Clone();
                    newConfiguration.DBM.ResetTimer((byte)1);

                    normalizedState.ResetTimer();
                }

                normalizedState.TauReachable(); //do tau reachable first

                string nState = normalizedState.GetCompressedState();

                string tempState = nState + newConfiguration.GetID();
                if (!visitedStates.ContainsKey(tempState))
                {
                    visitedStates.Add(tempState);

                    List<RTSConfiguration> toProcessStates = newConfiguration.MakeOneMoveLocal();
                    Transitions += toProcessStates.Count;

                    foreach (RTSConfiguration conf in toProcessStates)
                    {
                        // The three queues are always enqueued together, so their dequeues stay
                        // aligned.
                        tasks.Enqueue(conf);

                        if (conf.Event == "τ")
                        {
                            specTasks.Enqueue(normalizedState);
                        }
                        else
                        {
                            //make next move
                            NormalizedStateTime toSpecConfiguration = normalizedState.MakeOneMove(conf.Event);
                            specTasks.Enqueue(toSpecConfiguration);

                        }

                        // Each successor gets its own copy of the path, since siblings share the
                        // prefix.
                        List<RTSConfiguration> newtrace = new List<RTSConfiguration>(currentTrace);
                        newtrace.Add(conf);

                        depthStack.Enqueue(newtrace);
                    }
                }
            }

            CounterExampleTrace = null;
            VerificationResult = VerificationResultType.Valid;
            NoOfStates = visitedStates.Count;
        }

        public override string ToString()
        {
            // Text used as the assertion name, e.g. "P refines<T> Q".
            return StartingProcess + " refines<T> " + SpecProcess;
        }

        public override string GetResultString()
        {
            // An Invalid result prints the timing message and trace; every other result is
            // reported as VALID.
            StringBuilder resultStringBuilder = new StringBuilder();
            resultStringBuilder.AppendLine("********Verification Result********");
            if (VerificationResult == VerificationResultType.Invalid)
            {
                resultStringBuilder.AppendLine("The Assertion is NOT valid.");
                resultStringBuilder.AppendLine(CounterExampleMessage);
                GetCounterxampleString(resultStringBuilder);
            }
            else
            {
                resultStringBuilder.AppendLine("The Assertion (" + ToString() + ") is VALID.");
            }

            resultStringBuilder.AppendLine();
            resultStringBuilder.AppendLine("********Verification Setting********");


            if (ShortestPath)
            {
                resultStringBuilder.AppendLine("Method: On-the-fly Timed Trace Refinement Checking using BFS");
            }
            else
            {
                resultStringBuilder.AppendLine("Method: On-the-fly Timed Trace Refinement Checking using DFS");
            }


            resultStringBuilder.AppendLine("Tau Urgent: " + TauUrgency);
            resultStringBuilder.AppendLine("Fairness: Not Applicable");
            resultStringBuilder.AppendLine();
            return resultStringBuilder.ToString();
        }

        public override string StartingProcess
        {
            get { return ImplementationProcess.ToString(); }
        }

        public override string SpecProcess
        {
            get { return SpecificationProcess.ToString(); }
        }
    }
}
