/*
 * Builds, as one XML string, a dining philosophers model for an LTS tool with N philosophers and N
 * forks. A Declaration section defines N, composes College from Phil(x) running alongside Fork(x)
 * for each x from 0 to N-1, and adds two assertions. A Processes section then gives the Phil and
 * Fork templates as lists of states and links, each link carrying an event name. The event names
 * are built so that a philosopher's get and put steps carry the same text as a fork's, with the
 * fork index computed modulo N. Nothing is read or written apart from the returned string.
 */
using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// N is written into the text as a decimal number and is not checked here, so zero or a
        /// negative value still yields a document. All index arithmetic is left to whatever later
        /// reads the model. Each call creates its own builder, so calls share no state.
        /// </summary>
        public static string DiningPhilosopher(int N)
        {
            StringBuilder q = new StringBuilder();
            q.AppendLine("<LTS>");
            q.AppendLine("  <Declaration>//@@Dining Philosopher@@");
            // This is the only place N enters the text. Every (i+1)%N and (x-1)%N below refers to
            // this define rather than to the C# argument, so the model's size depends on this one
            // line.
            q.AppendLine("#define N " + N + ";");
            q.AppendLine("");
            // For N = 3 this expands to three pairs, Phil(0)||Fork(0), Phil(1)||Fork(1) and
            // Phil(2)||Fork(2), all running together. The index x is passed as the Parameter
            // declared on each Process element below: i in Phil and x in Fork.
            q.AppendLine("College() = ||x:{0..N-1}@(Phil(x)||Fork(x));");
            q.AppendLine("");
            q.AppendLine("#assert College() deadlockfree;");
            // The &lt; and &gt; escapes are needed because this text sits inside XML. When the
            // file is read they decode to "[]<>", an always-eventually check that philosopher 0
            // eats.
            q.AppendLine("#assert College() |= []&lt;&gt; eat.0;");
            q.AppendLine("");
            q.AppendLine("</Declaration>");
            q.AppendLine("  <Processes>");
            // The Phil template has five states joined in one cycle, 1 to 2 to 3 to 4 to 5 and
            // back to 1. Each philosopher therefore repeats take, take, eat, release, release with
            // no other path.
            q.AppendLine("    <Process Name=\"Phil\" Parameter=\"i\" Zoom=\"1\" StateCounter=\"6\">");
            q.AppendLine("      <States>");
            // State 1, marked Init True, is where each philosopher starts, holding no forks. The
            // Position and Label children hold only X, Y and Width values and appear in no event
            // name.
            q.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"1.59\" Y=\"1.3\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"1.49\" Y=\"1.6\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"2.9\" Y=\"1.3\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"2.8\" Y=\"1.5\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("        <State Name=\"State 3\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"3.9\" Y=\"1.3\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"3.8\" Y=\"1.6\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("        <State Name=\"State 4\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"5.1\" Y=\"2\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"5.1\" Y=\"2.2\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("        <State Name=\"State 5\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"2.9\" Y=\"2.5\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"2.8\" Y=\"2.8\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("      </States>");
            q.AppendLine("      <Links>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 1</From>");
            q.AppendLine("          <To>State 2</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // This is the first grab, fork (i+1)%N, the neighbour's fork. Event names read as
            // get.philosopher.fork, so with N = 5, philosopher 1 produces get.1.2 and philosopher
            // 4 produces get.4.0.
            q.AppendLine("          <Event>get.i.(i+1)%N</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            // Select, ClockGuard, Guard, Program and ClockReset are left empty on every link in
            // both templates. From, To and Event are therefore the only content that differs
            // between links.
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"1.8\" Y=\"1.1\" Width=\"0.9\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 2</From>");
            q.AppendLine("          <To>State 3</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // This is the second grab, the philosopher's own fork i. Because every philosopher
            // takes the neighbour's fork first, each can end up holding one fork while waiting for
            // the fork the previous philosopher already took. The deadlockfree assertion in the
            // declaration is what examines that situation.
            q.AppendLine("          <Event>get.i.i</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"3.1\" Y=\"1.1\" Width=\"0.4\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 3</From>");
            q.AppendLine("          <To>State 4</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // eat.i can happen only after both get events. The second assertion watches this event
            // for i = 0.
            q.AppendLine("          <Event>eat.i</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"4.6\" Y=\"1.6\" Width=\"0.25\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 4</From>");
            q.AppendLine("          <To>State 5</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // Forks are released in the same order they were taken: the neighbour's fork here,
            // then the philosopher's own fork on the link back to State 1.
            q.AppendLine("          <Event>put.i.(i+1)%N</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"3.8\" Y=\"2.4\" Width=\"0.9\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 5</From>");
            q.AppendLine("          <To>State 1</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // Returning to State 1 closes the cycle, so the next get.i.(i+1)%N can follow.
            q.AppendLine("          <Event>put.i.i</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"2.1\" Y=\"2.1\" Width=\"0.25\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("      </Links>");
            q.AppendLine("    </Process>");

            // The Fork template is parameterised by x. From State 1 it goes to State 2 when its
            // own philosopher x takes it, or to State 3 when philosopher (x-1)%N takes it. Each
            // branch returns to State 1 only through the matching put, so one fork is held by at
            // most one philosopher at a time.
            q.AppendLine("    <Process Name=\"Fork\" Parameter=\"x\" Zoom=\"1\" StateCounter=\"4\">");
            q.AppendLine("      <States>");
            // State 2 is listed before State 1. State 1 is still the start state because it alone
            // carries Init True.
            q.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"2.59\" Y=\"1.05\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"2.49\" Y=\"1.35\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"0.9\" Y=\"1.6\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"0.9\" Y=\"2.1\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("        <State Name=\"State 3\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            q.AppendLine("          <Position X=\"2.6\" Y=\"2.3\" Width=\"0.2\" />");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"2.58\" Y=\"2.67\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </State>");
            q.AppendLine("      </States>");
            q.AppendLine("      <Links>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 1</From>");
            q.AppendLine("          <To>State 2</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // This matches Phil's second grab, get.i.i, when x equals i; for fork 2 both sides
            // produce get.2.2.
            q.AppendLine("          <Event>get.x.x</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"1.4\" Y=\"1.2\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 2</From>");
            q.AppendLine("          <To>State 1</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            q.AppendLine("          <Event>put.x.x</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            // Nail holds another X, Y and Width point on this link, like the Label positions, and
            // does not change the event.
            q.AppendLine("          <Nail>");
            q.AppendLine("            <Position X=\"1.2\" Y=\"0.5\" Width=\"0.1\" />");
            q.AppendLine("          </Nail>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"1\" Y=\"0.3\" Width=\"0.5\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 1</From>");
            q.AppendLine("          <To>State 3</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // This matches the left neighbour's first grab. For N = 5 and x = 1 it gives get.0.1,
            // the same text Phil(0) builds from get.i.(i+1)%N.
            q.AppendLine("          <Event>get.(x-1)%N.x</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"1.9\" Y=\"1.9\" Width=\"0.9\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("        <Link>");
            q.AppendLine("          <From>State 3</From>");
            q.AppendLine("          <To>State 1</To>");
            q.AppendLine("          <Select>");
            q.AppendLine("          </Select>");
            // This mirrors the get from the same neighbour and must stay in step with Phil's
            // put.i.(i+1)%N. If either expression is edited alone, the two event names no longer
            // match.
            q.AppendLine("          <Event>put.(x-1)%N.x</Event>");
            q.AppendLine("          <ClockGuard>");
            q.AppendLine("          </ClockGuard>");
            q.AppendLine("          <Guard>");
            q.AppendLine("          </Guard>");
            q.AppendLine("          <Program>");
            q.AppendLine("          </Program>");
            q.AppendLine("          <ClockReset>");
            q.AppendLine("          </ClockReset>");
            q.AppendLine("          <Nail>");
            q.AppendLine("            <Position X=\"1.4\" Y=\"2.9\" Width=\"0.1\" />");
            q.AppendLine("          </Nail>");
            q.AppendLine("          <Label>");
            q.AppendLine("            <Position X=\"1\" Y=\"3\" Width=\"0.9\" />");
            q.AppendLine("          </Label>");
            q.AppendLine("        </Link>");
            q.AppendLine("      </Links>");
            q.AppendLine("    </Process>");

            q.AppendLine("  </Processes>");
            q.AppendLine("</LTS>");

            // The result is the whole document. It ends with a line break after the closing LTS
            // tag, because every piece was added with AppendLine.
            return q.ToString();
        }

    }
}
