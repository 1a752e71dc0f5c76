/*
 * Builds, as one XML string, a labelled-transition model of N dining philosophers: a Declaration
 * block holding the constant N, the composed system College() and two assertions, followed by
 * three process templates, Phil, Fork and Phil0, each made of states and event-labelled links. The
 * one static method appends fixed lines to a StringBuilder in document order and returns the text,
 * and only the #define line depends on the argument. The processes are tied together purely by
 * event names of the form get.p.f and put.p.f, where p is a philosopher and f a fork. Phil0 takes
 * its two forks in the reverse order of every other philosopher, which breaks the circular wait
 * that the deadlockfree assertion looks for.
 */
using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// N is inserted as text and never checked, so zero, one or negative values still produce a
        /// document; whatever the range {1..N-1} or the modulo means for such values is left to the
        /// tool that reads the model. For N = 5 the system holds Phil0, Fork(0) and the pairs
        /// Phil(x)||Fork(x) for x = 1 to 4, so five philosophers and five forks.
        /// </summary>
        public static string DiningPhilosopherFreeDeadlock(int N)
        {
            // Each AppendLine adds a line ending, so the result is multi-line text whose line
            // order is the document order; the nesting of elements must stay balanced when lines
            // are added or moved.
            StringBuilder sb = new StringBuilder();
            // Root element wrapping the Declaration text and the Processes section; it is closed
            // by the final AppendLine before the return.
            sb.AppendLine("<LTS>");
            // The declaration body is free text in the model's own language, not XML, so
            // everything up to the closing Declaration tag is read as source for the model rather
            // than as markup.
            sb.AppendLine("  <Declaration>//@@Dining Philosopher@@");
            // The only argument-dependent line: for N = 5 it emits "#define N 5;". Every later use
            // of N inside event expressions refers to this constant, not to the C# parameter.
            sb.AppendLine("#define N " + N + ";");
            sb.AppendLine("");
            // Phil0 and Fork(0) are listed outside the indexed interleave, so index 0 is built
            // from the special Phil0 template while indices 1..N-1 use the generic Phil. Each
            // Phil(x) is paired with Fork(x), and every fork is shared with the neighbouring
            // philosopher through matching event names.
            sb.AppendLine("College() = Phil0|| Fork(0)||(||x:{1..N-1}@(Phil(x)||Fork(x))) ; ");
            sb.AppendLine("");
            // Checks that College() can never reach a state with no outgoing event; the asymmetric
            // Phil0 below is what this property relies on.
            sb.AppendLine("#assert College() deadlockfree;");
            // The text sits inside an XML element, so the operator is written as "&lt;&gt;". Once
            // the XML is parsed the formula reads "[]<> eat.0", meaning eat.0 happens again and
            // again. Writing a raw "<" here would break the document.
            sb.AppendLine("#assert College() |= []&lt;&gt; eat.0;");
            sb.AppendLine("");
            // Closes the free-text declaration; anything appended after this line is XML again.
            sb.AppendLine("</Declaration>");
            // Each Process element is a template whose Parameter names the variable used inside
            // its Event texts, such as i for Phil and x for Fork, or none for Phil0.
            sb.AppendLine("  <Processes>");
            // Phil(i) runs a five-state cycle: take fork (i+1)%N, take fork i, eat, put back fork
            // (i+1)%N, put back fork i, then start again.
            sb.AppendLine("    <Process Name=\"Phil\" Parameter=\"i\" Zoom=\"1\" StateCounter=\"6\">");
            sb.AppendLine("      <States>");
            // Init="True" marks the state the process starts in; each template here starts in
            // State 1.
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"1.59\" Y=\"1.3\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1.49\" Y=\"1.6\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            // The Position and Label entries only hold drawing coordinates; the behaviour of the
            // process is fixed by the From, To and Event parts of the links.
            sb.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"2.9\" Y=\"1.3\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.8\" Y=\"1.5\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("        <State Name=\"State 3\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"3.9\" Y=\"1.3\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.8\" Y=\"1.6\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("        <State Name=\"State 4\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"5.1\" Y=\"2\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"5.1\" Y=\"2.2\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("        <State Name=\"State 5\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"2.9\" Y=\"2.5\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.8\" Y=\"2.8\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            // Every link below leaves Select, ClockGuard, Guard, Program and ClockReset empty, so
            // in this text no transition carries a guard, a selection, an update or any clock
            // setting.
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 2</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The expression is emitted literally and evaluated per instance by the model tool.
            // For i = 4 and N = 5, (4+1)%5 = 0, so the last philosopher first reaches for fork 0,
            // which wraps the table into a ring.
            sb.AppendLine("          <Event>get.i.(i+1)%N</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1.8\" Y=\"1.1\" Width=\"0.9\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 2</From>");
            sb.AppendLine("          <To>State 3</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The second pickup is fork i itself. Because every generic philosopher holds its
            // (i+1)%N fork while waiting for this one, a ring made only of Phil instances could
            // reach a state where everyone waits.
            sb.AppendLine("          <Event>get.i.i</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.1\" Y=\"1.1\" Width=\"0.4\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 3</From>");
            sb.AppendLine("          <To>State 4</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Reached only while holding both forks; it is the event that the liveness assertion
            // watches for index 0.
            sb.AppendLine("          <Event>eat.i</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.6\" Y=\"1.6\" Width=\"0.25\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 4</From>");
            sb.AppendLine("          <To>State 5</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Forks are released in the same order they were taken, first (i+1)%N and then i,
            // before the cycle returns to State 1.
            sb.AppendLine("          <Event>put.i.(i+1)%N</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.8\" Y=\"2.4\" Width=\"0.9\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 5</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Closes the cycle back to the initial state, so after this event philosopher i holds
            // no fork.
            sb.AppendLine("          <Event>put.i.i</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.1\" Y=\"2.1\" Width=\"0.25\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            // Fork(x) has an idle state and two busy states, one for each neighbour that may hold
            // it: philosopher x, or the philosopher on its other side.
            sb.AppendLine("    <Process Name=\"Fork\" Parameter=\"x\" Zoom=\"1\" StateCounter=\"4\">");
            sb.AppendLine("      <States>");
            // States are listed out of numeric order here; they are matched by Name, and Init
            // picks State 1 as the start regardless of position.
            sb.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"2.59\" Y=\"1.05\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.49\" Y=\"1.35\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            // The idle state, in which either neighbour may take the fork; the two outgoing
            // pickups are alternatives, so only one holder at a time is possible.
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"0.9\" Y=\"1.6\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"2.1\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("        <State Name=\"State 3\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"2.6\" Y=\"2.3\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.58\" Y=\"2.67\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            // First branch: philosopher x picks up fork x and the fork moves to State 2 until the
            // matching put.x.x.
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 2</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Matches Phil(x)'s second pickup get.i.i and Phil0's first pickup get.0.0, since
            // these labels are identical.
            sb.AppendLine("          <Event>get.x.x</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1.4\" Y=\"1.2\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            // Only put.x.x leaves State 2, so the fork cannot be taken again until its current
            // holder returns it.
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 2</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            sb.AppendLine("          <Event>put.x.x</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            // A Nail is a bend point in the drawn edge between the two states and carries only
            // coordinates.
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.2\" Y=\"0.5\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1\" Y=\"0.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            // Second branch: the neighbour on the other side takes fork x and the fork stays in
            // State 3 until the matching release.
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 3</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // For x = 2 this reads get.1.2, which equals Phil(1)'s first pickup get.1.(1+1)%N, so
            // philosopher 1 and fork 2 take that step together.
            sb.AppendLine("          <Event>get.(x-1)%N.x</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1.9\" Y=\"1.9\" Width=\"0.9\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 3</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Mirrors the pickup above with the same philosopher and fork indices, so the release
            // pairs with Phil(x-1)'s put.(x-1).x.
            sb.AppendLine("          <Event>put.(x-1)%N.x</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.4\" Y=\"2.9\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1\" Y=\"3\" Width=\"0.9\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            // Phil0 is a fixed instance with no parameter that replaces Phil(0), with every index
            // written out as a literal.
            sb.AppendLine("    <Process Name=\"Phil0\" Parameter=\"\" Zoom=\"1\" StateCounter=\"6\">");
            sb.AppendLine("      <States>");
            // Same start state and cycle length as Phil, but the order of the pickups is
            // different.
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"0.8\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.5\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"2.5\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.4\" Y=\"1.2\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("        <State Name=\"State 3\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"4.3\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4.3\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            // State 5 is listed before State 4, but the links refer to states by name, so the
            // cycle is still 1 to 5 in order.
            sb.AppendLine("        <State Name=\"State 5\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"1.7\" Y=\"2.6\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1.59\" Y=\"2.86\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("        <State Name=\"State 4\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"3.4\" Y=\"2.6\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.3\" Y=\"2.87\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 2</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Phil0 takes fork 0 first, while a generic Phil(0) would take fork 1 first. With N =
            // 3 and all philosophers generic, Phil0 could hold fork 1, Phil1 fork 2 and Phil2 fork
            // 0, each waiting on the next. Here, if Phil2 holds fork 0, Phil0 cannot take
            // anything, so fork 1 stays free for Phil1.
            sb.AppendLine("          <Event>get.0.0</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"1.5\" Y=\"0.9\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 2</From>");
            sb.AppendLine("          <To>State 3</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The second pickup is fork 1, which Phil0 shares with Phil1; Phil1 reaches for the
            // same fork as its second choice.
            sb.AppendLine("          <Event>get.0.1</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"3.2\" Y=\"0.9\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 3</From>");
            sb.AppendLine("          <To>State 4</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The eat.0 event that the liveness assertion in the declaration requires to occur
            // again and again.
            sb.AppendLine("          <Event>eat.0</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"4\" Y=\"1.9\" Width=\"0.25\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 4</From>");
            sb.AppendLine("          <To>State 5</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Releases fork 0 first, in the same order the forks were taken.
            sb.AppendLine("          <Event>put.0.0</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.5\" Y=\"2.5\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 5</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // Returns fork 1 and goes back to the initial state, so Phil0 holds no fork at State
            // 1.
            sb.AppendLine("          <Event>put.0.1</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>");
            sb.AppendLine("          </Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"2\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            // Closes the process list and then the root, which leaves the document well formed as
            // XML.
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");

            // A new string is built on every call; nothing is cached between calls with the same
            // N.
            return sb.ToString();
        }

    }
}
