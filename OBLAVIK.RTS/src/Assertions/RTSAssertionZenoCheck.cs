/*
 * Zeno-freeness assertion over one process: it stores the process definition, initializes through
 * the shared RTS helper, names itself "<process> zenofree" and formats its result text. Its public
 * fields hold strongly connected component and task stack data for other code to read or fill.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.RTS.LTS;
#pragma warning disable CS1591

namespace OBLAVIK.RTS.Assertions
{
    public class RTSAssertionZenoCheck : OBLAVIK.Common.Classes.Assertion.AssertionBase
    {
        /// <summary>
        /// The process under check; its text names both the assertion and the starting process.
        /// </summary>
        DefinitionRef Process;

        public Dictionary<int, RTSConfiguration> SCC2EventStepMapping;
        public List<int> FairSCC;

        /// <summary>
        /// Whether or not FairSCC has at least one event
        /// </summary>
        public bool HasFairEvents;

        public Stack<RTSConfiguration> TaskStack;
        public int SCCCount;
        public long SCCTotalSize;
        public int LoopIndex = -1;

        protected bool IsNegateLiveness;

        //To make the parallel branches
        public Dictionary<int, List<int>> OutgoingTransitionTable;

        public RTSAssertionZenoCheck(DefinitionRef processDef)
        {
            Process = processDef;
            AssertionType = AssertionType.DeadlockFree;
        }

        public override void Initialize(SpecificationBase spec)
        {
            // Initialization is delegated to the shared RTS helper with this assertion and its
            // process.
            RTSAssertion.Initialize(this, Process, spec);
        }

        public override string ToString()
        {
            return StartingProcess + " zenofree";
        }

        /// <summary>
        /// Verify the assertion
        /// </summary>
        public override void RunVerification()
        {
        }


        public override string StartingProcess
        {
            get { return Process.ToString(); }
        }

        /// <summary>
        /// Three outcomes: Valid, OutOfMemory reported as neither proved nor disproved, and
        /// anything else as not valid with a counterexample.
        /// </summary>
        public override string GetResultString()
        {
            StringBuilder resultStringBuilder = new StringBuilder();
            resultStringBuilder.AppendLine("********Verification Result********");
            if (VerificationResult == VerificationResultType.Valid)
            {
                resultStringBuilder.AppendLine("The Assertion (" + ToString() + ") is VALID.");
            }
            else if (VerificationResult == VerificationResultType.OutOfMemory)
            {
                resultStringBuilder.AppendLine("The Assertion (" + ToString() + ") is NEITHER PROVED NOR DISPROVED.");
            }
            else
            {
                resultStringBuilder.AppendLine("The Assertion (" + ToString() + ") is NOT valid.");
                GetCounterxampleString(resultStringBuilder);
            }

            resultStringBuilder.AppendLine();
            resultStringBuilder.AppendLine("********Verification Setting********");
            // ShortestPath decides only which method name is printed here.
            if (ShortestPath)
            {
                resultStringBuilder.AppendLine("Method: BFS Reachability Analysis");
            }
            else
            {
                resultStringBuilder.AppendLine("Method: DFS Reachability Analysis");
            }
            resultStringBuilder.AppendLine("Fairness: Not Applicable");
            // The value of MustAbstract is printed as the abstraction setting.
            resultStringBuilder.AppendLine("System abstraction: " + MustAbstract);
            resultStringBuilder.AppendLine();
            return resultStringBuilder.ToString();
        }
    }
}
#pragma warning restore CS1591
