using System;
using System.Collections.Generic;

namespace NPAT
{
    public class Utils
    {
        public static IEnumerable<T> Cons<T>(T head, IEnumerable<T> rest) {
          // Deferred: rest is not enumerated until the caller iterates past head.
          yield return head;
          foreach (var t in rest)
            yield return t;
        }

        /// <summary>
        ///   __slient exit with optional message from command end__
        /// </summary>
        public static void CleanExit(string message) {
            // Always exits with code zero, even when reporting a message.
            Console.WriteLine(message);
            //https://msdn.microsoft.com/enus/library/system.environment.exit(v=vs.110).aspx
            //no special exit code
            Environment.Exit(0);
        }
    }
}
