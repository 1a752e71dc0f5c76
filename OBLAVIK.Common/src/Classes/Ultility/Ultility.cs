using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.Ultility
{
    /// <summary>
    /// Shared helpers: list operations, printing of lists and channels, search sizes and the lock
    /// on the shared (static) model data.
    /// </summary>
    public static class Ultility
    {
        public const int MC_INITIAL_SIZE = 1 << 20;
        public const int SIMULATION_BOUND = 300;
        public const string TAU = "τ";

        /// <summary>
        /// The C# methods of the model that holds the shared data (name to method).
        /// </summary>
        public static Dictionary<string, System.Reflection.MethodInfo> CSharpMethods = new Dictionary<string, System.Reflection.MethodInfo>();

        /// <summary>
        /// Adds to list1 the items of list2 it does not hold yet.
        /// </summary>
        public static void AddList<T>(this List<T> list1, List<T> list2)
        {
            foreach (T t in list2)
            {
                if (!list1.Contains(t))
                {
                    list1.Add(t);
                }
            }
        }

        /// <summary>
        /// Changes list1 in place (adding the items of list2 it lacks) and returns it.
        /// </summary>
        public static List<T> Union<T>(List<T> list1, List<T> list2)
        {
            AddList(list1, list2);
            return list1;
        }

        /// <summary>
        /// [a,b] gives "a,b"; null items are skipped; a null list gives "".
        /// </summary>
        public static string PPStringList<T>(this IEnumerable<T> list)
        {
            if (list == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (T item in list)
            {
                if (item == null)
                {
                    continue;
                }
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// [a,b] gives ".a.b"; an empty or null list gives "".
        /// </summary>
        public static string PPStringListDot<T>(this IEnumerable<T> list)
        {
            if (list == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (T item in list)
            {
                sb.Append(".").Append(item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Like PPStringListDot, with each expression's ExpressionID.
        /// </summary>
        public static string PPIDListDot(Expression[] list)
        {
            if (list == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (Expression item in list)
            {
                sb.Append(".").Append(item.ExpressionID);
            }
            return sb.ToString();
        }

        public static Dictionary<string, ChannelQueue> CloneChannels(Dictionary<string, ChannelQueue> channels)
        {
            Dictionary<string, ChannelQueue> dict = new Dictionary<string, ChannelQueue>(channels.Count);
            foreach (KeyValuePair<string, ChannelQueue> kv in channels)
            {
                dict.Add(kv.Key, kv.Value.Clone());
            }
            return dict;
        }

        /// <summary>
        /// The toolbar image of the given name. The art is not in the repository, so every name
        /// gives a blank placeholder.
        /// </summary>
        public static System.Drawing.Image GetImage(string name)
        {
            return new System.Drawing.Bitmap(16, 16);
        }

        private static object ShareDataLock;
        private static readonly object ShareDataGuard = new object();

        /// <summary>
        /// The shared (static) model data serves one model at a time, for one parse, simulation or
        /// verification: GrabSharedDataLock takes it if it is free, LockSharedData makes the
        /// specification its holder, UnLockSharedData frees it.
        /// </summary>
        public static bool GrabSharedDataLock()
        {
            lock (ShareDataGuard)
            {
                if (ShareDataLock == null)
                {
                    ShareDataLock = true;
                    return true;
                }
                return false;
            }
        }

        public static void LockSharedData(SpecificationBase specification)
        {
            lock (ShareDataGuard)
            {
                ShareDataLock = specification;
            }
        }

        /// <summary>
        /// Frees the lock when this specification (or a grab not yet given to one) holds it.
        /// </summary>
        public static bool UnLockSharedData(SpecificationBase specification)
        {
            lock (ShareDataGuard)
            {
                if (ShareDataLock == specification || ShareDataLock is bool)
                {
                    ShareDataLock = null;
                    return true;
                }
                return false;
            }
        }
    }
}
