/*
 * Builds and returns, as one string, an XML document describing the bridge crossing puzzle as a
 * labelled transition system with four walkers whose crossing costs are 1, 2, 5 and 10. The
 * caller's upbound becomes both the Max time limit and the top of the time variable's range, and
 * every transition guard checks against it. The text is written top-down into one StringBuilder:
 * first the declaration block with constants, variables, the goal and a reachability assertion,
 * then process P1 with its North and South states. P1 has twenty links: ten from North to South
 * and ten back, one per pair of walkers and one per single walker in each direction. Nothing is
 * kept between calls, so each call yields a fresh document.
 */
using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// Produces the whole model text for one time limit. upbound is concatenated as plain
        /// decimal text into exactly two places, the Max define and the time range, so upbound 17
        /// gives "#define Max 17;" and "var time: {0..17} = 0;". No other part of the output
        /// depends on the argument.
        /// </summary>
        public static string BridgeCrossingProblem(int upbound)
        {

            // Every line below goes through AppendLine, so each fragment ends with the
            // environment's newline, and the returned string keeps one line break after every
            // element line.
            StringBuilder sb = new StringBuilder();

            // The root LTS element holds two children in this order: the Declaration text and the
            // Processes block. The declaration text starts on the same line as its opening tag, so
            // the model's first line is the "//" comment naming the puzzle.
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>//The classic Bridge Crossing Puzzle");
            sb.AppendLine("");
            sb.AppendLine("////////////////The Model//////////////////");
            // Max is the only limit the guards use; a move is allowed only if the time after it
            // stays at or below this value.
            sb.AppendLine("#define Max " + upbound + ";");
            sb.AppendLine("");
            // Crossing costs per walker. A pair crossing together is charged the larger of its two
            // costs, so every pair link below adds the constant of its slower member, e.g. knight
            // with king adds KING = 5.
            sb.AppendLine("#define KNIGHT 1;");
            sb.AppendLine("#define LADY 2;");
            sb.AppendLine("#define KING 5;");
            sb.AppendLine("#define QUEEN 10;");
            sb.AppendLine("");
            // Each walker flag is 0 while that walker is on the starting side and 1 once across.
            // All four start at 0, go links set flags to 1, back links reset them to 0, and the
            // goal needs all four at 1.
            sb.AppendLine("var Knight: {0..1} = 0; ");
            sb.AppendLine("var Lady: {0..1} = 0; ");
            sb.AppendLine("var King: {0..1}= 0; ");
            sb.AppendLine("var Queen: {0..1} = 0; ");
            // Total elapsed crossing time, starting at 0. Its upper end and Max both come from the
            // same upbound, so Max, the highest value a guard lets time reach, is also the top of
            // this range.
            sb.AppendLine("var time: {0.." + upbound + "} = 0; ");
            sb.AppendLine("");
            // System runs process P1 with no arguments. The name and the empty argument list must
            // match the Process element's Name="P1" and Parameter="" further down.
            sb.AppendLine("System = P1();");
            // The model text sits inside XML, so && and <= must be written as &amp;&amp; and
            // &lt;=. A raw & or < here, or in any Guard, would make the whole document fail to
            // parse. The time bound is repeated in the goal, even though every guard already keeps
            // time within Max.
            sb.AppendLine("#define goal (Knight==1 &amp;&amp; Lady==1 &amp;&amp; King==1 &amp;&amp; Queen==1 &amp;&amp; time &lt;= Max);");
            sb.AppendLine("");
            // The assertion asks whether any reachable state satisfies goal, so a result is found
            // only if some sequence of crossings ends with all four flags at 1 inside the time
            // limit. The closing Declaration tag sits on this same line.
            sb.AppendLine("#assert System reaches goal;</Declaration>");
            sb.AppendLine("  <Processes>");
            // P1 is the single process; its Parameter is empty, which is why System calls it as
            // P1().
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\" StateCounter=\"3\">");
            sb.AppendLine("      <States>");
            // North is the only state marked Init, so every run starts here with all flags and
            // time at 0. No state has an invariant, and neither state is urgent or committed.
            sb.AppendLine("        <State Name=\"North\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            // Position, Label and Nail coordinates only place states and links on a drawing; no
            // guard, program or the goal refers to them.
            sb.AppendLine("          <Position X=\"0.38\" Y=\"2.9\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.28\" Y=\"3.2\" Width=\"0.4\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            // South is the other location; every go link enters it and every back link leaves it.
            sb.AppendLine("        <State Name=\"South\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"5.08\" Y=\"2.8\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.98\" Y=\"3.1\" Width=\"0.4\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            // Each Link has the same layout: From and To locations, an empty Select, an Event
            // name, an empty ClockGuard, a Guard over the integer variables, a Program of
            // assignments, an empty ClockReset and drawing data. No clocks are used; time advances
            // only through the Program assignments.
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Event names are unique across the twenty links, which tells the links apart in a
            // trace, since several links share the same From and To.
            sb.AppendLine("          <Event>go_knight_lady</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            // Both walkers must still be on the starting side and the sum must fit. From the
            // initial state with upbound 17: 0 + 2 <= 17 and both flags are 0, so the link is
            // enabled.
            sb.AppendLine("          <Guard>(time + LADY) &lt;= Max &amp;&amp; Knight == 0 &amp;&amp; Lady == 0</Guard>");
            // Continuing the example, Knight and Lady become 1 and time goes from 0 to 2. The
            // guard has already checked time + LADY against Max, so this addition stays within the
            // time range.
            sb.AppendLine("          <Program>Knight = 1; Lady= 1; time = time+LADY;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"0.7\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.88\" Y=\"0.7\" Width=\"7.2\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The knight and king cross together and are charged the king's cost of 5, not 1 + 5.
            sb.AppendLine("          <Event>go_knight_king</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + KING) &lt;= Max &amp;&amp; Knight == 0 &amp;&amp; King == 0</Guard>");
            sb.AppendLine("          <Program>Knight = 1; King= 1; time = time+KING;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"0.9\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.18\" Y=\"0.9\" Width=\"7.1\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Any crossing that includes the queen costs 10, whatever the partner's cost.
            sb.AppendLine("          <Event>go_knight_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + QUEEN) &lt;= Max &amp;&amp; Knight == 0 &amp;&amp; Queen == 0</Guard>");
            sb.AppendLine("          <Program>Knight = 1; Queen= 1; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"1.1\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.4\" Y=\"1.1\" Width=\"7.8\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The lady and king cross together, charged KING = 5.
            sb.AppendLine("          <Event>go_lady_king</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + KING) &lt;= Max &amp;&amp; Lady == 0 &amp;&amp; King == 0</Guard>");
            sb.AppendLine("          <Program>Lady = 1; King= 1; time = time+KING;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"1.3\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.58\" Y=\"1.3\" Width=\"6.8\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The lady and queen cross together, charged QUEEN = 10.
            sb.AppendLine("          <Event>go_lady_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time+QUEEN) &lt;= Max &amp;&amp; Lady == 0 &amp;&amp; Queen == 0</Guard>");
            sb.AppendLine("          <Program>Lady = 1; Queen= 1; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"1.5\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.78\" Y=\"1.5\" Width=\"7.4\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The king and queen cross together for a single charge of 10. Used once, it costs 10
            // in total, whereas sending them in separate crossings costs 5 + 10.
            sb.AppendLine("          <Event>go_king_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + QUEEN) &lt;= Max &amp;&amp; King == 0 &amp;&amp; Queen == 0</Guard>");
            sb.AppendLine("          <Program>King = 1; Queen= 1; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"1.7\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.98\" Y=\"1.7\" Width=\"7.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The single-walker go links let one walker cross alone, charged that walker's own
            // cost; here the knight for 1.
            sb.AppendLine("          <Event>go_knight</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            // Only the moving walker's flag is checked, so it does not matter where the other
            // three are.
            sb.AppendLine("          <Guard>(time + KNIGHT) &lt;= Max &amp;&amp; Knight == 0</Guard>");
            sb.AppendLine("          <Program>Knight = 1; time = time+KNIGHT;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"1.9\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.3\" Y=\"1.9\" Width=\"5.7\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The lady crosses alone for 2.
            sb.AppendLine("          <Event>go_lady</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + LADY) &lt;= Max &amp;&amp; Lady == 0</Guard>");
            sb.AppendLine("          <Program>Lady = 1; time = time+LADY;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"2.1\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.5\" Y=\"2.1\" Width=\"5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The king crosses alone for 5.
            sb.AppendLine("          <Event>go_king</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + KING) &lt;= Max &amp;&amp; King == 0</Guard>");
            sb.AppendLine("          <Program>King = 1; time = time+KING;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"2.3\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.7\" Y=\"2.3\" Width=\"4.9\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>North</From>");
            sb.AppendLine("          <To>South</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The queen crosses alone for 10. With upbound below 10, this guard and every other
            // queen guard can never pass, because time starts at 0.
            sb.AppendLine("          <Event>go_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + QUEEN) &lt;= Max &amp;&amp; Queen == 0</Guard>");
            sb.AppendLine("          <Program>Queen = 1; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.68\" Y=\"2.5\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"5\" Y=\"2.5\" Width=\"5.7\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            // The back links mirror the go links: they lead South to North, require the named
            // walkers' flags to be 1, reset them to 0, and still add the crossing cost. Because
            // each link changes location, a run alternates between a go link and a back link.
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The knight and lady return together, charged LADY = 2.
            sb.AppendLine("          <Event>back_knight_lady</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            // The same sum-before-update check as on the go links.
            sb.AppendLine("          <Guard>(time + LADY) &lt;= Max  &amp;&amp; Knight == 1 &amp;&amp; Lady == 1</Guard>");
            // Returning walkers are reset to 0, which is what lets them appear in a later go link
            // again.
            sb.AppendLine("          <Program>Knight = 0; Lady = 0; time = time+LADY;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"3.3\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.9\" Y=\"3.3\" Width=\"7.4\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The knight and king return together for 5.
            sb.AppendLine("          <Event>back_knight_king</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + KING) &lt;= Max &amp;&amp; Knight == 1 &amp;&amp; King == 1</Guard>");
            sb.AppendLine("          <Program>Knight = 0; King = 0; time = time+KING;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"3.5\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.7\" Y=\"3.5\" Width=\"7.3\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The knight and queen return together for 10.
            sb.AppendLine("          <Event>back_knight_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + QUEEN) &lt;= Max &amp;&amp; Knight == 1 &amp;&amp; Queen == 1</Guard>");
            sb.AppendLine("          <Program>Knight = 0; Queen = 0; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"3.7\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.5\" Y=\"3.7\" Width=\"8\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The lady and king return together for 5.
            sb.AppendLine("          <Event>back_lady_king</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + KING) &lt;= Max &amp;&amp; Lady == 1 &amp;&amp; King == 1</Guard>");
            sb.AppendLine("          <Program>Lady = 0; King = 0; time = time+KING;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"3.9\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.28\" Y=\"3.9\" Width=\"7\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The lady and queen return together for 10.
            sb.AppendLine("          <Event>back_lady_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time+QUEEN) &lt;= Max  &amp;&amp; Lady == 1 &amp;&amp; Queen == 1</Guard>");
            sb.AppendLine("          <Program>Lady = 0; Queen = 0; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"4.1\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.08\" Y=\"4.1\" Width=\"7.7\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The king and queen return together for 10.
            sb.AppendLine("          <Event>back_king_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time+QUEEN) &lt;= Max  &amp;&amp; King == 1 &amp;&amp; Queen == 1</Guard>");
            sb.AppendLine("          <Program>King = 0; Queen = 0; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"4.3\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4\" Y=\"4.3\" Width=\"7.6\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The knight returns alone for 1. Trace with upbound 17: go_knight_lady reaches time
            // 2, back_knight reaches 3, go_king_queen reaches 13, back_lady reaches 15, and
            // go_knight_lady again reaches 17, where all four flags are 1 and 17 <= 17, so goal
            // holds.
            sb.AppendLine("          <Event>back_knight</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            // Only the knight's own flag is tested, so the knight can return alone whether or not
            // others are on the far side.
            sb.AppendLine("          <Guard>(time + KNIGHT) &lt;= Max &amp;&amp; Knight == 1</Guard>");
            sb.AppendLine("          <Program>Knight = 0; time = time+KNIGHT;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"4.5\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.78\" Y=\"4.5\" Width=\"5.8\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The lady returns alone for 2, used in the trace above to bring her back before the
            // final crossing.
            sb.AppendLine("          <Event>back_lady</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + LADY) &lt;= Max &amp;&amp; Lady == 1</Guard>");
            sb.AppendLine("          <Program>Lady = 0; time = time+LADY;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"4.7\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.58\" Y=\"4.7\" Width=\"5.2\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The king returns alone for 5.
            sb.AppendLine("          <Event>back_king</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + KING) &lt;= Max &amp;&amp; King == 1</Guard>");
            sb.AppendLine("          <Program>King = 0; time = time+KING;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"4.9\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.38\" Y=\"4.9\" Width=\"5.1\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>South</From>");
            sb.AppendLine("          <To>North</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The queen returns alone for 10, the last of the twenty links.
            sb.AppendLine("          <Event>back_queen</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>(time + QUEEN) &lt;= Max &amp;&amp; Queen == 1</Guard>");
            sb.AppendLine("          <Program>Queen = 0; time = time+QUEEN;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"3.08\" Y=\"5.1\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.3\" Y=\"5.1\" Width=\"5.8\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            // Closes the root element opened at the start, so the document has a single top-level
            // element.
            sb.AppendLine("</LTS>");

            // The finished text is returned as one string; the builder is not kept, so nothing
            // carries over to the next call.
            return sb.ToString();
        }

    
    }
}
