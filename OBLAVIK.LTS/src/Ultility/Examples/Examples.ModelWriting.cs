/*
 * Builds the XML text of an LTS model as a string on one StringBuilder. BeginModel opens the root
 * element and the processes element and writes the escaped declaration. AddProcess appends one
 * process per call, and EndModel closes both elements and returns the text, so the calls must come
 * in that order. Link packs a link's six fields in the order AddProcess reads them, and Join and
 * Zeros build expression text for declarations and goals.
 */
using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    /// <summary>
    /// The pieces of the generated LTS documents: the declaration block, the processes with their
    /// states (laid out in a row) and links (with Select, Event, Guard and Program), in the form of
    /// the models the editor saves.
    /// </summary>
    public partial class Examples
    {
        private static string Escape(string text)
        {
            // The ampersand is replaced first; otherwise the ampersand of each "&lt;" or "&gt;"
            // just produced would be escaped again.
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static StringBuilder BeginModel(string declaration)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>" + Escape(declaration) + "</Declaration>");
            sb.AppendLine("  <Processes>");
            return sb;
        }

        private static string EndModel(StringBuilder sb)
        {
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");
            return sb.ToString();
        }

        /// <summary>
        /// A process with its states (the first is the initial one) and its links, each given as
        /// { from, to, select, event, guard, program }.
        /// </summary>
        private static void AddProcess(StringBuilder sb, string name, string parameter, string[] states, params string[][] links)
        {
            // StateCounter is one more than the number of states, so three states give 4.
            sb.AppendLine("    <Process Name=\"" + name + "\" Parameter=\"" + parameter + "\" Zoom=\"1\" StateCounter=\"" + (states.Length + 1) + "\">");
            sb.AppendLine("      <States>");
            for (int i = 0; i < states.Length; i++)
            {
                // Only the first state in the array gets Init="True".
                sb.AppendLine("        <State Name=\"" + states[i] + "\" Init=\"" + (i == 0 ? "True" : "False") + "\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                // States sit in a row two units apart, with state i at X = 1 + 2i, so state 2 is
                // at X = 5 and its label at 4.9.
                sb.AppendLine("          <Position X=\"" + (1 + 2 * i) + "\" Y=\"1\" Width=\"0.2\" />");
                sb.AppendLine("          <Label>");
                sb.AppendLine("            <Position X=\"" + (0.9 + 2 * i) + "\" Y=\"1.3\" Width=\"0.5\" />");
                sb.AppendLine("          </Label>");
                sb.AppendLine("        </State>");
            }
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            for (int i = 0; i < links.Length; i++)
            {
                // Each link array needs at least six entries, or the indexing below throws. From
                // and To are written as given, while the other four fields pass through Escape.
                string[] link = links[i];
                sb.AppendLine("        <Link>");
                sb.AppendLine("          <From>" + link[0] + "</From>");
                sb.AppendLine("          <To>" + link[1] + "</To>");
                sb.AppendLine("          <Select>" + Escape(link[2]) + "</Select>");
                sb.AppendLine("          <Event>" + Escape(link[3]) + "</Event>");
                sb.AppendLine("          <ClockGuard></ClockGuard>");
                sb.AppendLine("          <Guard>" + Escape(link[4]) + "</Guard>");
                sb.AppendLine("          <Program>" + Escape(link[5]) + "</Program>");
                sb.AppendLine("          <ClockReset></ClockReset>");
                sb.AppendLine("          <Label>");
                // Each label moves 0.2 right and 0.2 down per link, so link 3 sits at (2.1, 1.0).
                sb.AppendLine("            <Position X=\"" + (1.5 + 0.2 * i) + "\" Y=\"" + (0.4 + 0.2 * i) + "\" Width=\"2\" />");
                sb.AppendLine("          </Label>");
                sb.AppendLine("        </Link>");
            }
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
        }

        private static string[] Link(string from, string to, string select, string evt, string guard, string program)
        {
            return new string[] { from, to, select, evt, guard, program };
        }

        /// <summary>
        /// "e(0) op e(1) op ... e(n-1)", skipping the indices for which skip holds.
        /// </summary>
        private static string Join(int n, string op, System.Func<int, string> e, System.Func<int, bool> skip = null)
        {
            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < n; j++)
            {
                if (skip != null && skip(j))
                {
                    continue;
                }
                // The operator goes only between emitted terms, so skipped indices leave no
                // doubled or leading separator.
                if (sb.Length > 0)
                {
                    sb.Append(op);
                }
                sb.Append(e(j));
            }
            // When no term is emitted, because n is at most 0 or every index is skipped, the
            // result is "true", so an empty conjunction is still a condition.
            return sb.Length == 0 ? "true" : sb.ToString();
        }

        private static string Zeros(int n, string value = "0")
        {
            // Every element is the same value, so Zeros(3) gives "[0, 0, 0]".
            return "[" + Join(n, ", ", j => value) + "]";
        }
    }
}
