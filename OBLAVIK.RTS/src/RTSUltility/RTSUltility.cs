using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using Specification = OBLAVIK.CSP.LTS.Specification;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.RTSUltility
{
    /// <summary>
    /// Helpers of the real-time module: the visited set of the zone searches and the LaTeX text
    /// of a model.
    /// </summary>
    public static class RTSUltility
    {
        /// <summary>
        /// Records the state in visited, which keeps for each process and data state the zones
        /// seen with it. Returns true when the state's zone lies in one seen already (nothing new
        /// to explore), false when it is new and was recorded.
        /// </summary>
        public static bool Visit(StringDictionary<List<DBM>> visited, RTSConfiguration state)
        {
            string key = state.Process.ProcessID + "$" + new Valuation(state.GlobalEnv.Variables, state.GlobalEnv.Channels).GetID();
            List<DBM> zones = visited.GetContainsKey(key);
            if (zones == null)
            {
                zones = new List<DBM>();
                visited.Add(key, zones);
            }
            foreach (DBM zone in zones)
            {
                if (state.DBM.IsSubSetOf(zone))
                {
                    return true;
                }
            }
            zones.Add(state.DBM);
            return false;
        }

        /// <summary>
        /// The model as LaTeX: the global variables, the channels, each process definition and
        /// each assertion, in a verbatim-safe math layout.
        /// </summary>
        public static string GenerateLaTexString(Specification spec)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\\begin{tabbing}");
            if (spec.SpecValuation.Variables != null)
            {
                foreach (string name in spec.SpecValuation.Variables.Keys)
                {
                    sb.AppendLine("\\textbf{var} " + Escape(name) + " = " + Escape(spec.SpecValuation.Variables[name].ToString()) + ";\\\\");
                }
            }
            foreach (KeyValuePair<string, ChannelQueue> pair in spec.ChannelDatabase)
            {
                sb.AppendLine("\\textbf{channel} " + Escape(pair.Key) + " " + pair.Value.Size + ";\\\\");
            }
            foreach (Definition def in spec.DefinitionDatabase.Values)
            {
                string parameters = def.LocalVariables.Length == 0 ? "" : "(" + Escape(string.Join(", ", def.LocalVariables)) + ")";
                sb.AppendLine("\\textit{" + Escape(def.Name) + "}" + parameters + " $\\widehat{=}$ " + Escape(def.Process.ToString()) + ";\\\\");
            }
            foreach (string assertion in spec.AssertionDatabase.Keys)
            {
                sb.AppendLine("\\textbf{\\#assert} " + Escape(assertion) + ";\\\\");
            }
            sb.AppendLine("\\end{tabbing}");
            return sb.ToString();
        }

        private static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                switch (c)
                {
                    case '\\': sb.Append("$\\backslash$"); break;
                    case '_':
                    case '&':
                    case '%':
                    case '$':
                    case '#':
                    case '{':
                    case '}': sb.Append('\\').Append(c); break;
                    case '~': sb.Append("$\\sim$"); break;
                    case '^': sb.Append("\\^{}"); break;
                    case '<': sb.Append("$<$"); break;
                    case '>': sb.Append("$>$"); break;
                    case '|': sb.Append("$|$"); break;
                    case 'τ': sb.Append("$\\tau$"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
