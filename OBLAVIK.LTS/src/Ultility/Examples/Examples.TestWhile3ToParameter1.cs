/*
 * Builds sample model documents as XML strings, one per static method of the partial Examples
 * class. Each method appends lines to a new StringBuilder and returns its text. The text has an
 * LTS root holding a Declaration of bounded variables, a System definition, #define goals and
 * #assert reaches checks. It then has one process, P1, with a single initial state and one
 * self-loop link whose Program block changes the variables. The methods share no state, so they
 * can be called in any order, and every call builds a fresh string.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace OBLAVIK.LTS.Ultility.Examples
{
    public partial class Examples
    {

        /// <summary>
        /// Returns a model whose only link runs a counting while loop. Inside the program, a is set
        /// to 1 and then climbs by 2 until it is no longer below 7.
        /// </summary>
        public static String TestWhile3()
        {
            // AppendLine ends every piece with Environment.NewLine. The returned text therefore
            // ends with a line break after </LTS>, and its line endings follow the platform.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<LTS>");
            // The declaration text starts right after the opening tag, so the first declaration
            // shares its line with <Declaration>. a is bounded to 0..10 and c to 0..1, and the
            // loop's values 1, 3, 5 and 7 all fall inside a's range.
            sb.AppendLine("  <Declaration>var a: {0..10} = 0;");
            sb.AppendLine("var c: {0..1} = 0;");
            // System calls P1 with no arguments. The name matches the Name attribute of the
            // Process element written below, and its empty Parameter attribute matches the empty
            // argument list.
            sb.AppendLine("System = P1();");
            // "&amp;&amp;" reads back as "&&" once the XML is parsed. A bare "&" in element text
            // would make the returned document malformed.
            sb.AppendLine("#define goal1 (c == 1 &amp;&amp; a == 7);");
            // goal2 keeps the c == 1 condition but negates a == 7. Every firing resets a to 1 and
            // leaves the loop at 7, so the end states with c == 1 never satisfy goal2. The two
            // asserts therefore cover both the expected result and the excluded one.
            sb.AppendLine("#define goal2 (c == 1 &amp;&amp; a != 7);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
            sb.AppendLine("");
            sb.AppendLine("</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            sb.AppendLine("      <States>");
            // Init="True" marks the only state as the starting state. The link below both leaves
            // and returns to it by this exact Name text, including the space.
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            // Position and the Label child hold only coordinates and widths. The declaration and
            // the program text do not refer to them.
            sb.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            // From and To name the same state, which makes the link a self-loop that can fire
            // again from where it ended.
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            // Select, ClockGuard, Guard and ClockReset are written with no text, so nothing in
            // them limits when the link fires or touches any clock.
            sb.AppendLine("          <Select></Select>");
            sb.AppendLine("          <Event>increase</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // The program spans several AppendLine calls, so the line breaks between them become
            // part of the Program element's text. Because the program starts with a = 1, every
            // firing redoes the same loop no matter what a held before.
            sb.AppendLine("          <Program>a = 1;");
            // "&lt;" reads back as "<". A raw "<" inside element text would be taken as the start
            // of a tag.
            sb.AppendLine("while(a &lt; 7)");
            sb.AppendLine("{");
            sb.AppendLine("	a = a + 2;");
            sb.AppendLine("}");
            // c is assigned rather than incremented, so it stays within 0..1. After the first
            // firing c = 1 and a = 7, which matches goal1.
            sb.AppendLine("c = 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            // Each Nail holds only a Position. The same pair of nails and label coordinates is
            // repeated in every method of this class.
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a model whose loop body contains a nested if that jumps a out of the loop early.
        /// Unlike TestWhile3, the program does not reset a first.
        /// </summary>
        public static String TestWhile4()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<LTS>");
            // a ranges over 0..10, which is wide enough for the value 9 that the if assigns.
            sb.AppendLine("  <Declaration>var a: {0..10} = 0;");
            sb.AppendLine("var c: {0..1} = 0;");
            sb.AppendLine("System = P1();");
            // goal1 expects a == 9 together with c == 1. goal2 is its complement under the same c
            // condition.
            sb.AppendLine("#define goal1 (c == 1 &amp;&amp; a == 9);");
            sb.AppendLine("#define goal2 (c == 1 &amp;&amp; a != 9);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
            sb.AppendLine("");
            sb.AppendLine("</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            sb.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select></Select>");
            sb.AppendLine("          <Event>increase</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // The loop starts from the current value of a. From the declared 0, the first pass
            // gives 2, which is not 4. The second pass gives 4, which the if turns into 9. The
            // test 9 < 7 then fails, so the first firing ends with a = 9 and c = 1.
            sb.AppendLine("          <Program>while(a &lt; 7)");
            sb.AppendLine("{");
            sb.AppendLine("	a = a + 2;");
            // The test a==4 runs after each addition. Plain counting would go 2, 4, 6, 8, but the
            // jump skips straight from 4 to 9.
            sb.AppendLine("	if(a==4)");
            sb.AppendLine("	{");
            sb.AppendLine("		a = 9;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            // A later firing starts from a = 9, skips the loop because 9 is not below 7, and sets
            // c to 1 again. The end values therefore stay at a = 9 and c = 1.
            sb.AppendLine("c  = 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");


            return sb.ToString();
        }

        /// <summary>
        /// Returns a model with two counters, an or-combined loop condition and an if that forces
        /// both counters to 20 once a overtakes b.
        /// </summary>
        public static String TestWhile5()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<LTS>");
            // a and b both range over 0..20 so that the assignments of 20 inside the loop stay in
            // range. b is declared with 3 rather than 0.
            sb.AppendLine("  <Declaration>var a: {0..20} = 0;");
            sb.AppendLine("var b: {0..20} = 3;");
            sb.AppendLine("var c: {0..1} = 0;");
            sb.AppendLine("System = P1();");
            // goal1 needs c == 1 and both counters at 20. goal2 holds when c is 1 and at least one
            // of them differs from 20, which makes it the complement of goal1's a and b part.
            sb.AppendLine("#define goal1 (c == 1 &amp;&amp; a == 20 &amp;&amp; b == 20);");
            sb.AppendLine("#define goal2 (c == 1 &amp;&amp; (a != 20 || b != 20));");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
            sb.AppendLine("");
            sb.AppendLine("</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            sb.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select></Select>");
            sb.AppendLine("          <Event>increase</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // The loop runs while either test holds. Starting from a = 0 and b = 3, the first
            // three passes give (2,4), (4,5) and (6,6), and a > b fails each time. The fourth pass
            // gives (8,7), so both counters become 20. Then 20 < 7 and 20 < 15 both fail and the
            // loop ends.
            sb.AppendLine("          <Program>while(a &lt; 7 || b &lt; 15)");
            sb.AppendLine("{");
            sb.AppendLine("	a = a + 2;");
            sb.AppendLine("	b = b + 1;");
            // "&gt;" reads back as ">". The comparison is strict, so the equal pair (6,6) does not
            // trigger the jump, and one more pass is needed.
            sb.AppendLine("	if(a &gt; b)");
            sb.AppendLine("	{");
            sb.AppendLine("		a = 20;");
            sb.AppendLine("		b = 20;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            // A second firing starts from a = 20 and b = 20, skips the loop, and only sets c to 1
            // again. The end state stays at 20, 20, 1.
            sb.AppendLine("c  = 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");


            return sb.ToString();
        }

        /// <summary>
        /// Returns a model where the loop step comes from another variable, and the loop overshoots
        /// its bound.
        /// </summary>
        public static String TestWhile6()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..20} = 0;");
            // b is declared as 0, but the program sets it to 3 before the loop, so the step is 3
            // on every firing.
            sb.AppendLine("var b: {0..20} = 0;");
            sb.AppendLine("var c: {0..1} = 0;");
            sb.AppendLine("System = P1();");
            // This model has a single goal and a single assert, with no complementary goal2 as in
            // TestWhile3 to TestWhile5.
            sb.AppendLine("#define goal1 (c == 1 &amp;&amp; a == 12 &amp;&amp; b == 3);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            sb.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select></Select>");
            sb.AppendLine("          <Event>increase</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // From a = 0 the loop adds b each pass, giving 3, 6, 9 and 12. 12 is the first value
            // not below 10, so a ends two above the loop's bound, still inside 0..20.
            sb.AppendLine("          <Program>b = 3;");
            sb.AppendLine("while(a &lt; 10)");
            sb.AppendLine("{");
            sb.AppendLine("	a = a + b;");
            sb.AppendLine("}");
            // A later firing keeps b = 3 and finds a = 12, so the loop is skipped. The goal values
            // a = 12 and b = 3 stay unchanged.
            sb.AppendLine("c  = 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");


            return sb.ToString();
        }

        /// <summary>
        /// Returns a model whose program chooses between a looping branch and a plain assignment by
        /// testing b. The program text matches TestWhile8, and only the declared start value of b
        /// differs.
        /// </summary>
        public static String TestWhile7()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..20} = 0;");
            // b starts at 0, so the test b > 0 is false on the first firing and the else branch
            // runs.
            sb.AppendLine("var b: {0..20} = 0;");
            sb.AppendLine("var c: {0..1} = 0;");
            sb.AppendLine("System = P1();");
            // goal1 expects a untouched at 0 and b == 5. This is the result of the else branch.
            sb.AppendLine("#define goal1 (c == 1 &amp;&amp; a == 0 &amp;&amp; b == 5);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            sb.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select></Select>");
            sb.AppendLine("          <Event>increase</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // On the first firing b = 0, so b becomes 5, a stays 0 and c becomes 1, which matches
            // goal1. A second firing then finds b = 5 > 0, sets b to 3 and loops a through 3, 6, 9
            // and 12. From then on the end values are a = 12 and b = 3.
            sb.AppendLine("          <Program>if(b &gt; 0)");
            sb.AppendLine("{");
            sb.AppendLine("	b = 3;");
            sb.AppendLine("	while(a &lt; 10)");
            sb.AppendLine("	{");
            sb.AppendLine("		a = a + b;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            // The else block runs only when b is 0, the lowest value in b's range. Once it has set
            // b to 5, later firings always take the other branch.
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("	b = 5;");
            sb.AppendLine("}");
            sb.AppendLine("c  = 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");


            return sb.ToString();
        }

        /// <summary>
        /// Returns the same program as TestWhile7, with b declared as 1 so that the first firing
        /// takes the looping branch.
        /// </summary>
        public static String TestWhile8()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..20} = 0;");
            // b starts at 1, so b > 0 holds on the first firing and the then branch runs.
            sb.AppendLine("var b: {0..20} = 1;");
            sb.AppendLine("var c: {0..1} = 0;");
            sb.AppendLine("System = P1();");
            // goal1 expects the then branch's result, a = 12 and b = 3, with c set.
            sb.AppendLine("#define goal1 (c == 1 &amp;&amp; a == 12 &amp;&amp; b == 3);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            sb.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select></Select>");
            sb.AppendLine("          <Event>increase</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // On the first firing b becomes 3 and a runs 3, 6, 9, 12, stopping once it is not
            // below 10. c then becomes 1, which matches goal1. Later firings keep b = 3 and skip
            // the loop, because 12 is not below 10.
            sb.AppendLine("          <Program>if(b &gt; 0)");
            sb.AppendLine("{");
            sb.AppendLine("	b = 3;");
            sb.AppendLine("	while(a &lt; 10)");
            sb.AppendLine("	{");
            sb.AppendLine("		a = a + b;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("	b = 5;");
            sb.AppendLine("}");
            sb.AppendLine("c  = 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");


            return sb.ToString();
        }

        /// <summary>
        /// Returns a model in which System first runs two prefixed events, each with an inline
        /// update block. It then continues as the graphical process P1, whose self-loop adds 1 to
        /// a.
        /// </summary>
        public static String TestEventPrefix1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            // Only a is declared. With no c flag, the goal tests a alone.
            sb.AppendLine("  <Declaration>var a:{0..10} = 0;");
            // "-&gt;" reads back as "->". After increase_2 and increase, a = 4. The self-loop
            // increase_1 then adds 1 per firing, so six firings reach a == 10.
            sb.AppendLine("System() = increase_2 {a = a + 2} -&gt; increase {a = a + 2} -&gt; P1();");
            sb.AppendLine("#define goal (a == 10);");
            // The assert shares its line with the closing Declaration tag, so no blank line
            // follows the last declaration, unlike the while examples.
            sb.AppendLine("#assert System reaches goal;</Declaration>");
            sb.AppendLine("  <Processes>");
            // This Process element also has a StateCounter attribute. Its state has Invariant,
            // IsUrgent and IsCommitted attributes, which the while examples do not write.
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\" StateCounter=\"2\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The link's event is increase_1, a name that differs from the increase_2 and increase
            // events written in the declaration.
            sb.AppendLine("          <Event>increase_1</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // The program is a single line, so no line breaks enter the Program text. Each firing
            // adds exactly 1.
            sb.AppendLine("          <Program>a = a + 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.11\" Y=\"1.66\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.24\" Y=\"0.82\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.225\" Y=\"1.29\" Width=\"1.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a model where System offers a choice between two prefixed events, and both
        /// branches go on as P1 with its add-one self-loop.
        /// </summary>
        public static String TestIndexChoice1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a:{0..10} = 0;");
            // "[]" joins the two branches. Both can reach a == 8. increase_2 gives 2, and six
            // increase_1 firings then follow. increase_3 gives 3, and five firings then follow.
            sb.AppendLine("System() = increase_2 {a = a + 2} -&gt; P1() [] increase_3{a = a + 3} -&gt; P1();");
            // 8 lies inside a's range of 0..10. One more increase_1 firing after reaching 8 still
            // stays in range.
            sb.AppendLine("#define goal (a == 8);");
            sb.AppendLine("#assert System reaches goal;</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\" StateCounter=\"2\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            sb.AppendLine("          <Event>increase_1</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>a = a + 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.11\" Y=\"1.66\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.24\" Y=\"0.82\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.225\" Y=\"1.29\" Width=\"1.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a model like TestIndexChoice1, but with three branches joined by the choice
        /// operator.
        /// </summary>
        public static String TestIndexChoice2()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a:{0..10} = 0;");
            // Starting from 0, the branch values 4, 2 and 3 need four, six and five increase_1
            // firings respectively to reach a == 8.
            sb.AppendLine("System() = increase_4 {a = a + 4} -&gt; P1() [] increase_2 {a = a + 2} -&gt; P1() [] increase_3{a = a + 3} -&gt; P1();");
            sb.AppendLine("#define goal (a == 8);");
            sb.AppendLine("#assert System reaches goal;</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\" StateCounter=\"2\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            sb.AppendLine("          <Event>increase_1</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>a = a + 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.11\" Y=\"1.66\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.24\" Y=\"0.82\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.225\" Y=\"1.29\" Width=\"1.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a model like TestIndexChoice1, with a condition placed in front of the
        /// increase_3 branch.
        /// </summary>
        public static String TestIndexChoice3()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a:{0..10} = 0;");
            // "[a &gt; 1]" reads back as "[a > 1]" and precedes increase_3 with no space. For the
            // declared start value 0, a > 1 is false. The path that reaches 8 through increase_2
            // goes to 2 and then takes six increase_1 firings.
            sb.AppendLine("System() = increase_2 {a = a + 2} -&gt; P1() [] [a &gt; 1]increase_3{a = a + 3} -&gt; P1();");
            sb.AppendLine("#define goal (a == 8);");
            sb.AppendLine("#assert System reaches goal;</Declaration>");
            sb.AppendLine("  <Processes>");
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\" StateCounter=\"2\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            sb.AppendLine("          <Event>increase_1</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            sb.AppendLine("          <Program>a = a + 1;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.11\" Y=\"1.66\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.24\" Y=\"0.82\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.225\" Y=\"1.29\" Width=\"1.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a model where System passes a computed argument to P1, and P1 uses that argument
        /// both in its event name and in its program.
        /// </summary>
        public static String TestParameter1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            // a starts at 1 rather than 0, and this fixes the argument computed on the System
            // line.
            sb.AppendLine("  <Declaration>var a:{0..10} = 1;");
            sb.AppendLine("");
            // The argument is computed from a when System starts, so 1 * 1 + 1 gives 2.
            sb.AppendLine("System() = P1(a * a + 1);");
            sb.AppendLine("#define goal (a == 7);");
            sb.AppendLine("#assert System reaches goal;</Declaration>");
            sb.AppendLine("  <Processes>");
            // Parameter="i" names the value that the call P1(...) passes in. The event and the
            // program below refer to it as i.
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"i\" Zoom=\"1\" StateCounter=\"2\">");
            sb.AppendLine("      <States>");
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
            sb.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            sb.AppendLine("          <Select>");
            sb.AppendLine("          </Select>");
            // The event name uses the parameter after a dot, in the form increase.i, instead of a
            // fixed suffix like increase_1.
            sb.AppendLine("          <Event>increase.i</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // With i = 2 each firing adds 2, so a goes 1, 3, 5, 7 and three firings meet the goal
            // a == 7. A fourth firing gives 9, which is still inside 0..10.
            sb.AppendLine("          <Program>a = a + i;</Program>");
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.11\" Y=\"1.66\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Nail>");
            sb.AppendLine("            <Position X=\"2.24\" Y=\"0.82\" Width=\"0.1\" />");
            sb.AppendLine("          </Nail>");
            sb.AppendLine("          <Label>");
            sb.AppendLine("            <Position X=\"2.225\" Y=\"1.29\" Width=\"1.5\" />");
            sb.AppendLine("          </Label>");
            sb.AppendLine("        </Link>");
            sb.AppendLine("      </Links>");
            sb.AppendLine("    </Process>");
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");

            return sb.ToString();
        }
    }
}
