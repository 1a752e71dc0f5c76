/*
 * Builds the XML text of small labelled transition system models used as examples, each returned
 * as a string by its own static method on the partial Examples class. Every model declares bounded
 * integer variables with start values, defines goal conditions and asserts that System reaches
 * them. It then gives a single process P1 with one initial state and one self-loop link whose
 * Program holds nested if or while statements. The methods share no state and can be called in any
 * order; each fills a fresh StringBuilder line by line and returns its contents.
 */
using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// Setting a to 1 first means the outer if always takes its then branch. That branch sets a
        /// to 3, the nested test a == 3 is then true, and b becomes 10. Read as sequential code,
        /// one firing from the start state a = 2, b = 2 ends at a = 3, b = 10, which satisfies both
        /// goals.
        /// </summary>
        public static string TestIf13()
        {
            // A new builder per call, so repeated calls return equal, independent strings;
            // AppendLine ends each piece with Environment.NewLine, which therefore also separates
            // the statements inside Declaration and Program.
            StringBuilder sb = new StringBuilder();
            // The whole model sits under one LTS root element, closed by the last append before
            // the return; any added line must stay between the two for the document to remain well
            // formed.
            sb.AppendLine("<LTS>");
            // Declaration text starts directly after the tag. Here a may take 0 to 5 and starts at
            // 2; the values the program assigns to a (1, 3, 4) all fall inside that range.
            sb.AppendLine("  <Declaration>var a: {0..5} = 2;");
            // b ranges 0 to 20 and starts at 2, leaving room for the assigned 10.
            sb.AppendLine("var b: {0..20} = 2;");
            // System is declared as an instance of the process P1 below, which has an empty
            // Parameter, so the call takes no arguments; the name must match the Process Name
            // attribute.
            sb.AppendLine("System = P1();");
            // goal1 is named so the assert lines below can refer to it, which is why the defines
            // come before the asserts.
            sb.AppendLine("#define goal1 (a == 3);");
            // The &amp;&amp; pair is the model's && operator written as XML entities. The
            // declaration text is XML element content, so a bare & would make the document fail to
            // parse; &gt; and &lt; below stand for > and < for the same reason.
            sb.AppendLine("#define goal2 (a == 3 &amp;&amp; b == 10);");
            // Each assert names one goal, giving two separate reachability checks on the same
            // System.
            sb.AppendLine("#assert System reaches goal1;");
            // goal2 is stricter than goal1: it needs a == 3 and b == 10 in the same state.
            sb.AppendLine("#assert System reaches goal2;");
            sb.AppendLine("</Declaration>");
            sb.AppendLine("  <Processes>");
            // Process P1, matching System = P1(). Zoom and the Position elements carry numbers
            // only; the model's behavior comes from the declaration and the Program text.
            sb.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            sb.AppendLine("      <States>");
            // The only state in the process, marked as the initial one with Init True.
            sb.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            sb.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            // The Label tags are written with surrounding spaces, which are whitespace text around
            // the nested Position element.
            sb.AppendLine(" <Label> ");
            sb.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            sb.AppendLine(" </Label> ");
            sb.AppendLine("        </State>");
            sb.AppendLine("      </States>");
            sb.AppendLine("      <Links>");
            // From and To both name State 1, so the link is a self-loop and its program may fire
            // again and again from the same state, each time starting from the values the last
            // firing left.
            sb.AppendLine("        <Link>");
            sb.AppendLine("          <From>State 1</From>");
            sb.AppendLine("          <To>State 1</To>");
            // Select, ClockGuard and Guard are left empty, so no condition is written for this
            // link.
            sb.AppendLine("          <Select></Select>");
            // The transition is labelled increase here and in every other method, whatever its
            // program does.
            sb.AppendLine("          <Event>increase</Event>");
            sb.AppendLine("          <ClockGuard>");
            sb.AppendLine("          </ClockGuard>");
            sb.AppendLine("          <Guard>");
            sb.AppendLine("          </Guard>");
            // Program text begins right after its tag. a = 1 runs first, so the following test a
            // == 1 is true whatever a held before.
            sb.AppendLine("          <Program>a = 1;");
            sb.AppendLine("if(a == 1)");
            sb.AppendLine("{");
            sb.AppendLine(" 	a = 3;");
            sb.AppendLine(" 	");
            // a has just been set to 3, so this test is true and b = 10 runs; the else branch, b =
            // a + 1, would have set b to 4.
            sb.AppendLine(" 	if(a == 3)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("	else");
            sb.AppendLine("	{");
            sb.AppendLine("		b = a + 1;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            // This outer else is not taken at run time because a is 1 at the test; it still
            // appears in the program text, with a nested if that has no else.
            sb.AppendLine("else");
            sb.AppendLine("{");
            // Had it run, a would be 4, the test a == 5 would be false and b would stay unchanged.
            sb.AppendLine("	a = 4;");
            sb.AppendLine("	");
            sb.AppendLine("	if(a == 5)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            // The end tag is on its own line, so the program text ends with a newline after the
            // last brace.
            sb.AppendLine("</Program>");
            // No clock is reset; the element is present but empty, as in every method here.
            sb.AppendLine("          <ClockReset>");
            sb.AppendLine("          </ClockReset>");
            // Two Nail elements with fixed coordinates, repeated unchanged in each method.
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

            // Processes holds only P1.
            sb.AppendLine("  </Processes>");
            sb.AppendLine("</LTS>");
            // Returns the complete document; nothing is cached between calls.
            return sb.ToString();
        }
        /// <summary>
        /// Builds text identical, line for line, to TestIf13: same declaration, goals and program.
        /// The same trace therefore applies, and one firing from a = 2, b = 2 gives a = 3, b = 10.
        /// </summary>
        public static string TestIf14()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..5} = 2;");
            sb.AppendLine("var b: {0..20} = 2;");
            sb.AppendLine("System = P1();");
            sb.AppendLine("#define goal1 (a == 3);");
            // goal2 needs a == 3 and b == 10 together, both set by the then branch of the nested
            // if.
            sb.AppendLine("#define goal2 (a == 3 &amp;&amp; b == 10);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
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
            // a = 1 forces the outer then branch, as in TestIf13.
            sb.AppendLine("          <Program>a = 1;");
            sb.AppendLine("if(a == 1)");
            sb.AppendLine("{");
            sb.AppendLine(" 	a = 3;");
            sb.AppendLine(" 	");
            sb.AppendLine(" 	if(a == 3)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("	a = 4;");
            sb.AppendLine("	");
            sb.AppendLine("	if(a == 5)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("</Program>");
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
        /// Same shape as TestIf13, but the nested test is a != 3, evaluated right after a = 3, so
        /// it is false and b keeps its start value 2. One firing from a = 2, b = 2 ends at a = 3, b
        /// = 2, which is why goal2 asks for b == 2 rather than 10.
        /// </summary>
        public static string TestIf15()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..5} = 2;");
            sb.AppendLine("var b: {0..20} = 2;");
            sb.AppendLine("System = P1();");
            sb.AppendLine("#define goal1 (a == 3);");
            // b == 2 is the only value b ever holds here, since every assignment to b sits behind
            // a test that is false when reached.
            sb.AppendLine("#define goal2 (a == 3 &amp;&amp; b == 2);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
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
            sb.AppendLine("          <Program>a = 1;");
            sb.AppendLine("if(a == 1)");
            sb.AppendLine("{");
            sb.AppendLine(" 	a = 3;");
            sb.AppendLine(" 	");
            // The negated test is what sets this example apart: after a = 3 it is false, so b = 10
            // is skipped.
            sb.AppendLine(" 	if(a != 3)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("	a = 4;");
            sb.AppendLine("	");
            sb.AppendLine("	if(a == 5)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("</Program>");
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
        /// a starts at 0. The program sets a = 1, takes the outer then branch and sets b = 10. The
        /// nested test b == 3 is then false and a = 1 is skipped, so one firing gives a = 1, b =
        /// 10, matching goal1. There is no outer else branch.
        /// </summary>
        public static string TestIf16()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..5} = 0;");
            sb.AppendLine("var b: {0..20} = 2;");
            sb.AppendLine("System = P1();");
            sb.AppendLine("#define goal1 (a == 1 &amp;&amp; b == 10);");
            // &gt; is the entity for >, so goal2 reads a > 0; it is false at the start, where a is
            // 0, and becomes true once the program has run.
            sb.AppendLine("#define goal2 (a &gt; 0);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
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
            sb.AppendLine("          <Program>a = 1;");
            sb.AppendLine("if(a == 1)");
            sb.AppendLine("{");
            sb.AppendLine(" 	b = 10;");
            sb.AppendLine(" 	");
            // b was just set to 10, so b == 3 is false and the inner a = 1 is skipped; it would
            // not change a anyway, as a is already 1.
            sb.AppendLine(" 	if(b == 3)");
            sb.AppendLine("	{");
            sb.AppendLine("		a = 1;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            // Appends an empty line, leaving a blank line at the end of the program text before
            // the end tag.
            sb.AppendLine("");
            sb.AppendLine("</Program>");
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
        /// With no leading assignment, the outer test sees the declared start a = 0 and is false,
        /// so the else branch runs: a = 4, then a == 5 is false and b stays 2. Every later firing
        /// sees a = 4 and repeats the else branch, so the state stays at a = 4, b = 2, which
        /// satisfies goal1 (a == 4) and goal2 (a &gt; 0).
        /// </summary>
        public static string TestIf17()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..5} = 0;");
            sb.AppendLine("var b: {0..20} = 2;");
            sb.AppendLine("System = P1();");
            sb.AppendLine("#define goal1 (a == 4);");
            sb.AppendLine("#define goal2 (a &gt; 0);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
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
            // The program starts with the if directly after the tag, so the value of a tested here
            // comes from the declaration or from the previous firing.
            sb.AppendLine("          <Program>if(a == 1)");
            sb.AppendLine("{");
            sb.AppendLine(" 	b = 10;");
            sb.AppendLine(" 	");
            sb.AppendLine(" 	if(b == 3)");
            sb.AppendLine("	{");
            // A third level of nesting, its condition written as a &gt;0, the entity form of a >
            // 0. The whole block lies inside the then branch that a = 0 skips.
            sb.AppendLine("		if (a &gt;0)");
            sb.AppendLine("		{");
            sb.AppendLine("		   b = 4;");
            sb.AppendLine("		}");
            sb.AppendLine("		else");
            sb.AppendLine("		{");
            sb.AppendLine("		   b = 9;");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("	a = 4;");
            sb.AppendLine("	");
            sb.AppendLine("	if(a == 5)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            // The closing brace and the Program end tag share one line, so the program text has no
            // trailing newline.
            sb.AppendLine("}</Program>");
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
        /// Same program as TestIf17; only the start value of a differs. With a = 1 the outer test
        /// is true: b = 10, then b == 3 is false and the nested a &gt; 0 block is skipped. One
        /// firing gives a = 1, b = 10, matching goal1, and later firings repeat that state.
        /// </summary>
        public static string TestIf18()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            // The start value 1 selects the then branch, and it already satisfies goal2 (a > 0)
            // before any firing.
            sb.AppendLine("  <Declaration>var a: {0..5} = 1;");
            sb.AppendLine("var b: {0..20} = 2;");
            sb.AppendLine("System = P1();");
            sb.AppendLine("#define goal1 (a == 1 &amp;&amp; b == 10);");
            sb.AppendLine("#define goal2 (a &gt; 0);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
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
            sb.AppendLine("          <Program>if(a == 1)");
            sb.AppendLine("{");
            sb.AppendLine(" 	b = 10;");
            sb.AppendLine(" 	");
            sb.AppendLine(" 	if(b == 3)");
            sb.AppendLine("	{");
            sb.AppendLine("		if (a &gt;0)");
            sb.AppendLine("		{");
            sb.AppendLine("		   b = 4;");
            sb.AppendLine("		}");
            sb.AppendLine("		else");
            sb.AppendLine("		{");
            sb.AppendLine("		   b = 9;");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("	a = 4;");
            sb.AppendLine("	");
            sb.AppendLine("	if(a == 5)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("}</Program>");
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
        /// Adds an else to the b == 3 test, so the then branch now changes a. From a = 1, b = 2,
        /// the first firing sets b = 10 and, since b == 3 is false, sets a = 7, reaching goal1. A
        /// second firing sees a = 7, takes the outer else and sets a = 4. After that every firing
        /// keeps a = 4, b = 10.
        /// </summary>
        public static string TestIf19()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            // a ranges from 0 to 10 here rather than 0 to 5, so the assigned 7 lies within range.
            sb.AppendLine("  <Declaration>var a: {0..10} = 1;");
            sb.AppendLine("var b: {0..20} = 2;");
            sb.AppendLine("System = P1();");
            sb.AppendLine("#define goal1 (a == 7 &amp;&amp; b == 10);");
            sb.AppendLine("#define goal2 (a &gt; 0);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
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
            sb.AppendLine("          <Program>if(a == 1)");
            sb.AppendLine("{");
            sb.AppendLine(" 	b = 10;");
            sb.AppendLine(" 	");
            sb.AppendLine(" 	if(b == 3)");
            sb.AppendLine("	{");
            sb.AppendLine("		if (a &gt;0)");
            sb.AppendLine("		{");
            sb.AppendLine("		   b = 4;");
            sb.AppendLine("		}");
            sb.AppendLine("		else");
            sb.AppendLine("		{");
            sb.AppendLine("		   b = 9;");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            // This else is taken because b has just become 10; it holds the only assignment of 7
            // in the file.
            sb.AppendLine("	else");
            sb.AppendLine("	{");
            sb.AppendLine("		a = 7;");
            sb.AppendLine("	}");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("	a = 4;");
            sb.AppendLine("	");
            sb.AppendLine("	if(a == 5)");
            sb.AppendLine("	{");
            sb.AppendLine("		b = 10;");
            sb.AppendLine("	}");
            sb.AppendLine("}</Program>");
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
        /// From a = 0, the loop adds 2 while a is below 5, passing 2 and 4 and stopping at 6; then
        /// c = 1 is set. One firing ends at a = 6, c = 1, which is goal1. A second firing sees a =
        /// 6, skips the loop and sets c = 1 again, so along this path c is 1 only together with a =
        /// 6.
        /// </summary>
        public static string TestWhile1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..10} = 0;");
            // c ranges over 0 and 1 and is assigned only after the loop, so c == 1 in a goal marks
            // a state after the loop has finished.
            sb.AppendLine("var c: {0..1} = 0;");
            sb.AppendLine("System = P1();");
            // The two goals split the finished states by whether a ended at 6; the trace through
            // the loop ends at 6.
            sb.AppendLine("#define goal1 (c == 1 &amp;&amp; a == 6);");
            sb.AppendLine("#define goal2 (c == 1 &amp;&amp; a != 6);");
            sb.AppendLine("#assert System reaches goal1;");
            sb.AppendLine("#assert System reaches goal2;");
            // Appends an empty line inside the declaration, adding only whitespace after the
            // asserts.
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
            // &lt; is the entity for <. Steps of 2 from an even start keep a even, so the loop
            // exits at the first even value not below 5, which is 6, inside the range 0 to 10.
            sb.AppendLine("          <Program>while(a &lt; 5)");
            sb.AppendLine("{");
            sb.AppendLine("	a = a + 2;");
            sb.AppendLine("}");
            // c = 1 shares a line with the end tag, so the program text has no trailing newline.
            sb.AppendLine("c = 1;</Program>");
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
        /// Same as TestWhile1 with the loop bound raised to 7: a goes 0, 2, 4, 6, 8, the loop stops
        /// at 8, and c = 1 follows. The goals name 8 to match, so goal1 describes the state after
        /// one firing; later firings skip the loop and leave a at 8.
        /// </summary>
        public static string TestWhile2()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<LTS>");
            sb.AppendLine("  <Declaration>var a: {0..10} = 0;");
            sb.AppendLine("var c: {0..1} = 0;");
            sb.AppendLine("System = P1();");
            // Written as c== without a space; the goal is still c == 1 together with a == 8.
            sb.AppendLine("#define goal1 (c== 1 &amp;&amp; a == 8);");
            sb.AppendLine("#define goal2 (c== 1 &amp;&amp; a != 8);");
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
            // With bound 7 the exit value is 8, the first even value not below 7. A bound of 11 or
            // more would push a to 12, beyond the declared range 0 to 10.
            sb.AppendLine("          <Program>while(a &lt; 7)");
            sb.AppendLine("{");
            sb.AppendLine("	a = a + 2;");
            sb.AppendLine("}");
            sb.AppendLine("c = 1;</Program>");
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

    }
}
