/*
 * Static helpers for the web-service code: a process-wide shared-data flag, role-name parsing,
 * list comparisons, a port counter and generation of specification text. The flag moves through
 * three states. It is null when free, a boxed true after GrabSharedDataLock, and the specification
 * after LockSharedData, which also copies that specification's shared data into static fields
 * elsewhere. UnLockSharedData sets it back to null, but only for the specification that holds it,
 * so the calls go grab, lock, unlock in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.WS.Ultility
{
    public sealed class Ultility
    {
        /// <summary>
        /// Incremented before it is read, so the first GetCurrentPortNumber call returns "1".
        /// </summary>
        public static int PortNumber = 0;
        /// <summary>
        /// Null means free. Otherwise it holds a boxed true or the owning specification.
        /// </summary>
        public static object ShareDataLock = null;

        /// <summary>
        /// Takes the flag only if it is free and marks it with true. This check-then-set runs
        /// as one atomic step.
        /// </summary>
        public static bool GrabSharedDataLock()
        {
            // CompareExchange stores true only while the field is null and returns the previous
            // value. A null result therefore means this caller took the flag.
            if (Interlocked.CompareExchange(ref ShareDataLock, true, null) == null)
            {
                return true;
            }

            return false;
        }

        //This is to sync all WS definitions
        public static void LockSharedData(ModelChecking.Specification specification)
        {
            // Proceeds only when the flag holds the boxed true from GrabSharedDataLock, whose text
            // is "True". If the flag is null or already holds a specification, nothing is
            // installed.
            if (ShareDataLock != null && ShareDataLock.ToString() == true.ToString())
            {
                lock (ShareDataLock)
                {
                    ShareDataLock = specification;

                    // From here on, the data manager, the synchronous-channel settings and the C#
                    // methods used by other classes come from this specification.
                    Common.Classes.Assertion.DataStore.DataManager = specification.SharedData.DataManager;
                    ModelChecking.Specification.HasSyncrhonousChannel = specification.SharedData.HasSyncrhonousChannel;
                    ModelChecking.Specification.SyncrhonousChannelNames = specification.SharedData.SyncrhonousChannelNames;

                    Common.Classes.Ultility.Ultility.CSharpMethods = specification.SharedData.CSharpMethods;
                }
            }
        }

        //This is to sync all WS definitions
        public static bool UnLockSharedData(ModelChecking.Specification specification)
        {
            
            // Reference comparison, so only the holding specification releases the flag. The
            // return value reports whether it did.
            if (ShareDataLock != null && ShareDataLock == specification)
            {
                lock (ShareDataLock)
                {
                    ShareDataLock = null;
                }

                return true;
                
            }
            return false;

           
        }


        


        /// <summary>
        /// Returns the text before the first dot, so buyer.amount gives buyer. A name with no dot,
        /// or one that starts with a dot, gives null.
        /// </summary>
        public static string GetRoleName(string var)
        {
            int dotindex = var.IndexOf(".");
            if (dotindex > 0)
            {
                //role is found
                return var.Substring(0, dotindex);
            }

            return null;

        }

        /// <summary>
        /// A null myRole or an empty roles list accepts anything. More than one role throws.
        /// Otherwise the single role must equal myRole.
        /// </summary>
        public static bool CheckSynthesisRoles(List<string> roles, string myRole)
        {
            if (myRole == null)
            {
                return true;
            }

            if (roles.Count > 1)
            {
                throw new RuntimeException("More than one role is found!");
            }
            else if (roles.Count == 0)
            {
                return true;
            }

           
            return roles[0] == myRole;
        }

        /// <summary>
        /// An empty pRole matches anything. Otherwise the counts must match and every entry of role
        /// must occur in pRole. Duplicates are not tracked, so pRole [a,b] against role [a,a]
        /// returns true.
        /// </summary>
        public static bool StringSetCompare(List<string> pRole, List<string> role)
        {
            if (pRole.Count == 0)
            {
                return true;
            }

            if (pRole.Count != role.Count)
            {
                return false;
            }

            foreach (string tempS in role)
            {
                if (!pRole.Contains(tempS))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Joins the values with commas and trims the trailing one, so [1,2,3] gives 1,2,3 and an
        /// empty list gives an empty string.
        /// </summary>
        public static string ListIntsToString(List<int> listOfInts)
        {

            string domainValues = "";
            foreach (int tempI in listOfInts)
            {
                domainValues += tempI + ",";
            }
            domainValues = domainValues.TrimEnd(',');

            return domainValues;
        }

        public static string GetCurrentPortNumber()
        {
            PortNumber++;
            return PortNumber.ToString();
        }

        /// <summary>
        /// To generate Latex String
        /// </summary>
        /// <param name="specification"></param>
        /// <returns></returns>
        public static string GenerateLaTexString(ModelChecking.Specification specification)
        {
            //generate code from the channel database
            StringBuilder wsString = new StringBuilder();
            //queue
            if (specification.ServiceChannelDatabase.Count > 0)
            {
                wsString.AppendLine("//====================Channel Definitions====================");
                foreach (KeyValuePair<string, LTS.ServiceQueue> pair in specification.ServiceChannelDatabase)
                {
                    // Each service queue is written as a channel line with its name and Size.
                    wsString.AppendLine("channel " + pair.Key + " " + pair.Value.Size + ";");
                }
            }

            // The choreography and orchestration texts are always written, between the channel
            // section and the declaration section.
            wsString.AppendLine(specification.Chor.GetSpecification());
            wsString.AppendLine(specification.Orch.GetSpecification());



            if (specification.DeclarationDatabase.Count > 0)
            {
                wsString.AppendLine("\r\n//============================Declarations============================");
                foreach (KeyValuePair<string, Expression> pair in specification.DeclarationDatabase)
                {
                    // Each declaration becomes a #define line using the expression's text.
                    wsString.AppendLine("#define " + pair.Key + " " + pair.Value + ";");
                }

            }

            if (specification.AssertionDatabase.Count > 0)
            {
                wsString.AppendLine("\r\n//============================Asserstion Definitions============================");
                foreach (KeyValuePair<string, Common.Classes.Assertion.AssertionBase> pair in specification.AssertionDatabase)
                {
                    // Only the assertion's key is written. The AssertionBase value is not used.
                    wsString.AppendLine("#assert " + pair.Key + ";");
                }
            }
            return wsString.ToString();
        }
    }
}
