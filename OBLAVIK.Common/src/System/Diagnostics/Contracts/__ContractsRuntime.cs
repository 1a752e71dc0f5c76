/*
 * Checks postconditions at run time and sends each failed one through the standard
 * contract-failure reporting path.
 */
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Diagnostics.Contracts.Internal;
using System.Runtime.ConstrainedExecution;
using System.Resources;

namespace System.Diagnostics.Contracts
{
    internal static class __ContractsRuntime
    {
        [DebuggerNonUserCode]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.MayFail)]
        static internal void Ensures(bool condition, string message, string conditionText) 
        {
            // A true condition returns at once; only a false one is reported, as a postcondition
            // with no inner exception.
            if (!condition)
            {
                ReportFailure(ContractFailureKind.Postcondition, message, conditionText, null);
            }
        }

        internal static void ReportFailure(ContractFailureKind kind, string message, string conditionText, Exception inner)
        {
            // The returned message is null when a handler of the contract-failed event marks the
            // failure handled.
            string displayMessage = ContractHelper.RaiseContractFailedEvent(kind, message, conditionText, inner);
            if (displayMessage != null)
            {
                // Otherwise the failure is escalated using the built display message.
                ContractHelper.TriggerFailure(kind, displayMessage, message, conditionText, inner);
            }
        }
    }
}
