/*
 * Builds small labelled-transition-system models as XML text, one model per public static method.
 * Each returned document has a Declaration block that declares bounded variables, defines goals
 * with #define and asserts them with #assert System reaches. It also has a Processes block holding
 * one process P1, which has a single initial state and one self-loop link whose Program element
 * carries the statements under study. The methods share no state, since each one creates its own
 * StringBuilder, appends lines in document order and returns the result, so they can be called in
 * any order. Across the models only the declarations, goals and program statements change, while
 * the state, link and layout elements stay the same.
 */
using System;
using System.Windows.Forms;

namespace OBLAVIK.LTS.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// Returns a model with one variable a, starting at 0, and a self-loop whose program
        /// assigns a twice. If the statements run top to bottom, the second assignment wins: 0
        /// becomes 3, then 2. So goal1 (a == 2) holds after one firing, and every later firing
        /// again leaves a at 2.
        /// </summary>
        public static String TestUpdate1()
        {
            // A new builder for each call makes every invocation return an independent string.
            // AppendLine ends each fragment with Environment.NewLine, so the declaration and
            // program contents keep their line breaks in the returned text.
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
// The declaration starts on the same line as its opening tag. The range {0..5} bounds a, and the
// trailing = 0 gives its start value.
myStringBuilder.AppendLine("  <Declaration>var a: {0..5} = 0;");
// P1 here must match the Name attribute of the Process element below, and the empty parentheses
// pair with its empty Parameter attribute.
myStringBuilder.AppendLine("System = P1();");
// This goal is a single comparison with no ampersand, so it needs no XML escaping.
myStringBuilder.AppendLine("#define goal1 (a == 2);");
// The assertion refers to goal1 by name, so the #define and this line must keep the same
// identifier.
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
// Zoom and the Position, Nail and Label elements carry layout coordinates only. None of them is
// referenced by the declaration or the program, and they repeat unchanged in every model in this
// class.
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
// This is the only state and is marked Init="True". The link below starts and ends at it by the
// exact name State 1, including the space, so renaming the state means changing From and To as
// well.
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
// The one link is a self-loop from State 1 back to State 1. Its Select, ClockGuard, Guard and
// ClockReset elements are empty, so nothing in the model text restricts when it may fire or resets
// a clock.
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
// Every model here uses the event label increase, whatever its program does to the variables.
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
// The program text opens on the tag's line, and its last statement closes the element on the next
// line. This gives two statements separated by a newline.
myStringBuilder.AppendLine("          <Program>a = 3;");
myStringBuilder.AppendLine("a = 2;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
// Two nails give bend points for drawing the self-loop, and their coordinates are identical across
// all models.
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
// The closing root tag is the last fragment appended, so the returned string ends with a newline
// after </LTS>.
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Adds a second variable b that reads a after a is written: a = 2, then b = a, gives a = 2
        /// and b = 2 on the first firing, which matches goal1. With the two statements swapped, b
        /// would copy a's start value 0 on the first firing and reach 2 only on the second.
        /// </summary>
        public static String TestUpdate2()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
myStringBuilder.AppendLine("  <Declaration>var a: {0..5} = 0;");
// Both variables share the range {0..5} and start at 0, so goal1 cannot hold in the initial state.
myStringBuilder.AppendLine("var b: {0..5} = 0;");
myStringBuilder.AppendLine("System = P1();");
// The conjunction is written as &amp;&amp; because the declaration sits inside XML text. A bare &
// would make the returned document malformed. Later models use the same escaping.
myStringBuilder.AppendLine("#define goal1 (a == 2 &amp;&amp; b == 2);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
// b copies a after a's assignment in the same firing, so the order of these two lines decides
// whether b sees 0 or 2.
myStringBuilder.AppendLine("          <Program>a = 2;");
myStringBuilder.AppendLine("b = a;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Chains three statements through a: a = 2, then a = a + 1 gives 3, then b = a gives 3. So
        /// goal1 (a == 3 &amp;&amp; b == 3) holds after one firing. Each later firing resets a to 2
        /// before the increment, so the values stay at 3 and 3.
        /// </summary>
        public static String TestUpdate3()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
myStringBuilder.AppendLine("  <Declaration>var a: {0..5} = 0;");
myStringBuilder.AppendLine("var b: {0..5} = 0;");
myStringBuilder.AppendLine("System = P1();");
myStringBuilder.AppendLine("#define goal1 (a == 3 &amp;&amp; b == 3);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
// This line reads the value written by the line above it, so the result depends on the assignments
// taking effect in sequence within one firing.
myStringBuilder.AppendLine("          <Program>a = 2;");
myStringBuilder.AppendLine("a = a + 1;");
myStringBuilder.AppendLine("b = a;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Declares and asserts two goals over one model. The first firing takes a from 0 to 1 and
        /// sets b to 2, which meets goal1. b is only ever assigned the constant 2, so starting from
        /// 0 it takes no value other than 0 or 2, and b == 3 is never produced by this program.
        /// </summary>
        public static String TestUpdate4()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
myStringBuilder.AppendLine("  <Declaration>var a: {0..5} = 0;");
myStringBuilder.AppendLine("var b: {0..5} = 0;");
myStringBuilder.AppendLine("System = P1();");
myStringBuilder.AppendLine("#define goal1 (a == 1 &amp;&amp; b == 2);");
// goal2 gets its own #define and its own #assert line, so this model carries two separate
// assertions.
myStringBuilder.AppendLine("#define goal2 (b == 3);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("#assert System reaches goal2;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
// a = a + 1 uses a's current value, so each firing raises a by one (0 to 1 on the first, 1 to 2 on
// the second), while b is set to 2 every time.
myStringBuilder.AppendLine("          <Program>a = a + 1;");
myStringBuilder.AppendLine("b = 2;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Mixes increments with a copy taken between them. Starting from a = 0 and b = 0: a = a +
        /// 1 gives 1, b = a copies 1, and a = a + 2 gives 3. So goal1 (a == 3 &amp;&amp; b == 1)
        /// holds after one firing, and at that point b is 1, so goal2 does not hold there.
        /// </summary>
        public static String TestUpdate5()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
myStringBuilder.AppendLine("  <Declaration>var a: {0..5} = 0;");
myStringBuilder.AppendLine("var b: {0..5} = 0;");
myStringBuilder.AppendLine("System = P1();");
myStringBuilder.AppendLine("#define goal1 (a == 3 &amp;&amp; b == 1);");
myStringBuilder.AppendLine("#define goal2 (b == 3);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("#assert System reaches goal2;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
myStringBuilder.AppendLine("          <Program>a = a + 1;");
// b captures a's intermediate value, not its final one. Moving this line below a = a + 2 would
// make b equal 3 on the first firing, so that firing would meet goal2 instead of goal1.
myStringBuilder.AppendLine("b = a;");
myStringBuilder.AppendLine("a = a + 2;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Uses an array board of six cells, each bounded to {0..7} and starting at 0, with an
        /// index variable a that starts at 2. The program writes 2 at board[2], doubles a to 4,
        /// then writes 3 at board[a + 1], which is index 5. goal1 checks a == 4, those two cells,
        /// and that the other four cells remain 0.
        /// </summary>
        public static String TestUpdate6()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
// The initializer lists six zeros to match the declared size 6, so the valid indices are 0 through
// 5 and a + 1 = 5 addresses the last cell.
myStringBuilder.AppendLine("  <Declaration>var board[6]:{0..7} = [0, 0, 0, 0, 0, 0];");
myStringBuilder.AppendLine("var a: {0..5} = 2;");
myStringBuilder.AppendLine("System = P1();");
// Because the goal pins all six cells, a write to any index other than 2 or 5 would make goal1
// false.
myStringBuilder.AppendLine("#define goal1 (a == 4 &amp;&amp; board[2] == 2 &amp;&amp; board[5] == 3 &amp;&amp; board[0] == 0 &amp;&amp; board[1] == 0 &amp;&amp; board[3] == 0 &amp;&amp; board[4] == 0);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
// Both writes index board through a, so the first uses a before doubling (index 2) and the last
// uses it after (index 5). Swapping the first two lines would write 2 at index 4 instead.
myStringBuilder.AppendLine("          <Program>board[a] = 2;");
myStringBuilder.AppendLine("a = a * 2;");
myStringBuilder.AppendLine("board[a + 1] = 3;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Overwrites the index variable before using it: a = 3 selects board[3] for the value 2, a
        /// = a * 2 makes 6, and board[a - 2] writes 3 at index 4. Here a is declared {0..6}, whose
        /// upper bound admits the 6 that goal1 requires, while the computed index 6 - 2 = 4 stays
        /// within the six cells.
        /// </summary>
        public static String TestUpdate7()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
myStringBuilder.AppendLine("  <Declaration>var board[6]:{0..7} = [0, 0, 0, 0, 0, 0];");
myStringBuilder.AppendLine("var a: {0..6} = 2;");
myStringBuilder.AppendLine("System = P1();");
myStringBuilder.AppendLine("#define goal1 (a == 6 &amp;&amp; board[3] == 2 &amp;&amp; board[4] == 3 &amp;&amp; board[0] == 0 &amp;&amp; board[1] == 0 &amp;&amp; board[2] == 0 &amp;&amp; board[5] == 0);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
// The first statement assigns 3, so a's declared start value 2 has no effect on which cells this
// firing writes.
myStringBuilder.AppendLine("          <Program>a = 3;");
myStringBuilder.AppendLine("board[a] = 2;");
myStringBuilder.AppendLine("a = a * 2;");
myStringBuilder.AppendLine("board[a - 2] = 3;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Uses a on both sides of one assignment: a = 2, then board[a] = a * 2 writes 4 into
        /// board[2]. Since a starts at 0 and every cell starts at 0, goal1 cannot hold before the
        /// first firing.
        /// </summary>
        public static String TestUpdate8()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
myStringBuilder.AppendLine("  <Declaration>var board[6]:{0..7} = [0, 0, 0, 0, 0, 0];");
myStringBuilder.AppendLine("var a: {0..6} = 0;");
myStringBuilder.AppendLine("System = P1();");
myStringBuilder.AppendLine("#define goal1 (a == 2 &amp;&amp; board[2] == 4 &amp;&amp; board[0] == 0 &amp;&amp; board[1] == 0 &amp;&amp; board[3] == 0 &amp;&amp; board[4] == 0 &amp;&amp; board[5] == 0);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
myStringBuilder.AppendLine("          <Program>a = 2;");
// The index and the value both read a after a = 2, so index 2 receives 2 * 2 = 4.
myStringBuilder.AppendLine("board[a] = a * 2;</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");


            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Adds a third variable c and writes to board through both constant and variable indices,
        /// including one overwrite. Tracing from a = 2 and c = 0: c = 1; board[0] = 1; board[a]
        /// sets board[2] = 2; a = 0; board[a] now sets board[0] = 4, replacing the 1; board[3] = 5.
        /// The result is a == 0, c == 1 and board = [4, 0, 2, 5, 0, 0], which matches goal1.
        /// </summary>
        public static String TestUpdate9()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
myStringBuilder.AppendLine("  <Declaration>var board[6]:{0..7} = [0, 0, 0, 0, 0, 0];");
myStringBuilder.AppendLine("var a: {0..6} = 2;");
myStringBuilder.AppendLine("var c: {0.. 6} = 0;");
myStringBuilder.AppendLine("System = P1();");
// goal1 requires board[0] == 4, not 1, so it holds only when the later board[a] = 4 write replaces
// the earlier board[0] = 1.
myStringBuilder.AppendLine("#define goal1 (a == 0 &amp;&amp; c == 1 &amp;&amp; board[0] == 4 &amp;&amp; board[1] == 0 &amp;&amp; board[2] == 2 &amp;&amp; board[3] == 5 &amp;&amp; board[4] == 0 &amp;&amp; board[5] == 0);");
myStringBuilder.AppendLine("#assert System reaches goal1;");
myStringBuilder.AppendLine("</Declaration>");
myStringBuilder.AppendLine("  <Processes>");
myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
myStringBuilder.AppendLine("      <States>");
myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </State>");
myStringBuilder.AppendLine("      </States>");
myStringBuilder.AppendLine("      <Links>");
myStringBuilder.AppendLine("        <Link>");
myStringBuilder.AppendLine("          <From>State 1</From>");
myStringBuilder.AppendLine("          <To>State 1</To>");
myStringBuilder.AppendLine("          <Select></Select>");
myStringBuilder.AppendLine("          <Event>increase</Event>");
myStringBuilder.AppendLine("          <ClockGuard>");
myStringBuilder.AppendLine("          </ClockGuard>");
myStringBuilder.AppendLine("          <Guard>");
myStringBuilder.AppendLine("          </Guard>");
myStringBuilder.AppendLine("          <Program>c = 1;");
myStringBuilder.AppendLine("board[0] = 1;");
myStringBuilder.AppendLine("board[a] = 2;");
// Reassigning a changes what the next line's board[a] refers to: index 2 before this line, index 0
// after it.
myStringBuilder.AppendLine("a = 0;");
myStringBuilder.AppendLine("board[a] = 4;");
myStringBuilder.AppendLine("board[3] = 5;");
// An empty AppendLine inserts a blank line into the program text, and the closing </Program> tag
// then sits on its own line. So the program ends with line breaks rather than directly after a
// statement.
myStringBuilder.AppendLine("");
myStringBuilder.AppendLine("</Program>");
myStringBuilder.AppendLine("          <ClockReset>");
myStringBuilder.AppendLine("          </ClockReset>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine("          <Nail>");
myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
myStringBuilder.AppendLine("          </Nail>");
myStringBuilder.AppendLine(" <Label> ");
myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
myStringBuilder.AppendLine(" </Label> ");
myStringBuilder.AppendLine("        </Link>");
myStringBuilder.AppendLine("      </Links>");
myStringBuilder.AppendLine("    </Process>");
myStringBuilder.AppendLine("  </Processes>");
myStringBuilder.AppendLine("</LTS>");
            return myStringBuilder.ToString();
        }

        /// <summary>
        /// Places a conditional inside the program. a starts at 0, so a == 0 is true on the first
        /// firing and a becomes 3, which reaches goal1. goal2 (a != 3) already holds in the start
        /// state before any firing. Once a is 3, the condition is false on later firings and a
        /// stays 3.
        /// </summary>
        public static String TestIf1()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
            myStringBuilder.AppendLine("  <Declaration>var a: {0..5} = 0;");
            myStringBuilder.AppendLine("System = P1();");
            myStringBuilder.AppendLine("#define goal1 (a == 3);");
            myStringBuilder.AppendLine("#define goal2 (a != 3);");
            myStringBuilder.AppendLine("#assert System reaches goal1;");
            myStringBuilder.AppendLine("#assert System reaches goal2;");
            myStringBuilder.AppendLine("</Declaration>");
            myStringBuilder.AppendLine("  <Processes>");
            myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            myStringBuilder.AppendLine("      <States>");
            myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            myStringBuilder.AppendLine(" <Label> ");
            myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            myStringBuilder.AppendLine(" </Label> ");
            myStringBuilder.AppendLine("        </State>");
            myStringBuilder.AppendLine("      </States>");
            myStringBuilder.AppendLine("      <Links>");
            myStringBuilder.AppendLine("        <Link>");
            myStringBuilder.AppendLine("          <From>State 1</From>");
            myStringBuilder.AppendLine("          <To>State 1</To>");
            myStringBuilder.AppendLine("          <Select></Select>");
            myStringBuilder.AppendLine("          <Event>increase</Event>");
            myStringBuilder.AppendLine("          <ClockGuard>");
            myStringBuilder.AppendLine("          </ClockGuard>");
            myStringBuilder.AppendLine("          <Guard>");
            myStringBuilder.AppendLine("          </Guard>");
            // The if statement and its braces span four lines of program text. The body line
            // carries a leading space and the tab from the \t escape, and both become part of the
            // program text.
            myStringBuilder.AppendLine("          <Program>if(a == 0)");
            myStringBuilder.AppendLine("{");
            myStringBuilder.AppendLine(" \ta = 3;");
            myStringBuilder.AppendLine("}</Program>");
            myStringBuilder.AppendLine("          <ClockReset>");
            myStringBuilder.AppendLine("          </ClockReset>");
            myStringBuilder.AppendLine("          <Nail>");
            myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            myStringBuilder.AppendLine("          </Nail>");
            myStringBuilder.AppendLine("          <Nail>");
            myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            myStringBuilder.AppendLine("          </Nail>");
            myStringBuilder.AppendLine(" <Label> ");
            myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            myStringBuilder.AppendLine(" </Label> ");
            myStringBuilder.AppendLine("        </Link>");
            myStringBuilder.AppendLine("      </Links>");
            myStringBuilder.AppendLine("    </Process>");
            myStringBuilder.AppendLine("  </Processes>");
            myStringBuilder.AppendLine("</LTS>");
            return myStringBuilder.ToString();
        }
        /// <summary>
        /// Same model as TestIf1 except that a starts at 1. The condition a == 0 is then false on
        /// every firing, so a stays 1. goal2 (a != 3) holds from the start, while no firing ever
        /// assigns 3, so goal1 is never met. Because the two methods differ only in this start
        /// value, the outcome of goal1 depends on whether the branch is taken.
        /// </summary>
        public static String TestIf2()
        {
            var myStringBuilder = new System.Text.StringBuilder();
            myStringBuilder.AppendLine("<LTS>");
            // The start value 1 is the only difference from TestIf1's model text.
            myStringBuilder.AppendLine("  <Declaration>var a: {0..5} = 1;");
            myStringBuilder.AppendLine("System = P1();");
            myStringBuilder.AppendLine("#define goal1 (a == 3);");
            myStringBuilder.AppendLine("#define goal2 (a != 3);");
            myStringBuilder.AppendLine("#assert System reaches goal1;");
            myStringBuilder.AppendLine("#assert System reaches goal2;");
            myStringBuilder.AppendLine("</Declaration>");
            myStringBuilder.AppendLine("  <Processes>");
            myStringBuilder.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            myStringBuilder.AppendLine("      <States>");
            myStringBuilder.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            myStringBuilder.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            myStringBuilder.AppendLine(" <Label> ");
            myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            myStringBuilder.AppendLine(" </Label> ");
            myStringBuilder.AppendLine("        </State>");
            myStringBuilder.AppendLine("      </States>");
            myStringBuilder.AppendLine("      <Links>");
            myStringBuilder.AppendLine("        <Link>");
            myStringBuilder.AppendLine("          <From>State 1</From>");
            myStringBuilder.AppendLine("          <To>State 1</To>");
            myStringBuilder.AppendLine("          <Select></Select>");
            myStringBuilder.AppendLine("          <Event>increase</Event>");
            myStringBuilder.AppendLine("          <ClockGuard>");
            myStringBuilder.AppendLine("          </ClockGuard>");
            myStringBuilder.AppendLine("          <Guard>");
            myStringBuilder.AppendLine("          </Guard>");
            myStringBuilder.AppendLine("          <Program>if(a == 0)");
            myStringBuilder.AppendLine("{");
            myStringBuilder.AppendLine(" \ta = 3;");
            myStringBuilder.AppendLine("}</Program>");
            myStringBuilder.AppendLine("          <ClockReset>");
            myStringBuilder.AppendLine("          </ClockReset>");
            myStringBuilder.AppendLine("          <Nail>");
            myStringBuilder.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            myStringBuilder.AppendLine("          </Nail>");
            myStringBuilder.AppendLine("          <Nail>");
            myStringBuilder.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            myStringBuilder.AppendLine("          </Nail>");
            myStringBuilder.AppendLine(" <Label> ");
            myStringBuilder.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            myStringBuilder.AppendLine(" </Label> ");
            myStringBuilder.AppendLine("        </Link>");
            myStringBuilder.AppendLine("      </Links>");
            myStringBuilder.AppendLine("    </Process>");
            myStringBuilder.AppendLine("  </Processes>");
            myStringBuilder.AppendLine("</LTS>");
            return myStringBuilder.ToString();
        }

    }
}
