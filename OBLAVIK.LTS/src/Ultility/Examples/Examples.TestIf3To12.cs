/*
 * Builds example model texts, each returned as one XML string whose LTS root holds a textual
 * Declaration and a Processes section with a single process P1. Every method declares bounded
 * integer variables, defines two goal conditions, and asserts that System reaches each one. P1 has
 * one initial state whose only link loops back to it, with event increase and a Program block of
 * if/else statements. The methods share no state, can be called in any order, and differ only in
 * start values, goals and program text, so hand traces of plain, nested and else-less conditionals
 * can be compared against them.
 */
using System;
using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// Starts a at 1 and runs the same if/else on each pass of the self-loop. Traced as
        /// ordinary sequential code, the first pass finds a == 1, takes the then-branch and sets a
        /// to 3. The second pass finds a == 3, takes the else-branch and sets a to 4. Every pass
        /// after that writes 4 again, so the values 3 and 4 both appear at the end of a pass along
        /// a single path.
        /// </summary>
        public static String TestIf3()
        {
            StringBuilder input = new StringBuilder();
            // Each element is appended as its own line, so the result is one multi-line XML
            // document ending with a line break after </LTS>.
            input.AppendLine("<LTS>");
            // The domain {0..5} bounds a, and both values the program assigns, 3 and 4, lie inside
            // it. The start value 1 is what sends the first pass into the then-branch.
            input.AppendLine("  <Declaration>var a: {0..5} = 1;");
            input.AppendLine("System = P1();");
            // Each goal is a condition on a alone, and each is named by one #assert line below.
            input.AppendLine("#define goal1 (a == 3);");
            input.AppendLine("#define goal2 (a == 4);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            // The Declaration closes on its own line, so its text ends with the line break after
            // the last #assert.
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            // The Declaration calls this process as P1() with no arguments, which matches the Name
            // here and the empty Parameter attribute.
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            // This is the only state and it is the one marked Init="True". The only link both
            // leaves and enters it, so the model is a single state with a self-loop.
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            // Position and Label entries hold only coordinates and widths, and no goal or program
            // refers to them.
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            // Select, ClockGuard, Guard and ClockReset carry no text in every method here, so all
            // conditions these examples exercise sit inside Program.
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            // The program text begins on the same line as its opening tag, and each later line
            // comes from its own AppendLine, so it contains Environment.NewLine breaks. It uses
            // only ==, + and *, so no XML escaping is needed inside it.
            input.AppendLine("          <Program>if(a == 1)");
            input.AppendLine("{");
            // The leading space and tab are only indentation inside the program text.
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            // The closing tag follows the last brace on the same line, so the program text does
            // not end with a line break.
            input.AppendLine("}</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            // Each of the two Nail entries inside the link holds one Position with coordinates
            // only, and they do not affect the traced values.
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            // Each call builds and returns a new string, and nothing is kept between calls.
            return input.ToString();
        }

        /// <summary>
        /// Uses the same process and program as TestIf3, but a starts at 2. Traced pass by pass, a
        /// == 2 fails, so the else-branch sets a to 4. Every later pass also finds a != 1 and
        /// writes 4 again. The value 3 is never produced, so only goal2's value ever appears, in
        /// contrast to TestIf3's start value of 1.
        /// </summary>
        public static String TestIf4()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            // The start value 2 is the only change from TestIf3, and it sends the very first pass
            // to the else-branch.
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            input.AppendLine("#define goal2 (a == 4);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            // This condition could only hold while a kept a start value of 1, which it does not
            // have here.
            input.AppendLine("          <Program>if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            input.AppendLine("}</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Starts a at 2 like TestIf4, but the program assigns a = 1 before the test. Traced, a
        /// becomes 1 and the then-branch sets it to 3. Every later pass repeats 1 and then 3, so
        /// each pass ends with a == 3. The else-branch and its 4 are never taken, and the start
        /// value has no effect on the outcome.
        /// </summary>
        public static String TestIf5()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            input.AppendLine("#define goal2 (a == 4);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            // This unconditional write replaces whatever a held before, which is why the
            // then-branch is chosen on every pass.
            input.AppendLine("          <Program>a = 1;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            // This branch is never reached on any pass, because a was set to 1 just before the
            // test.
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            input.AppendLine("}</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Matches TestIf5 except that the leading assignment is a = 3. Traced, a becomes 3, a == 1
        /// fails, and the else-branch sets a to 4, so each pass ends with a == 4. The variable a
        /// holds 3 only between the first statement and the if, never at the end of a pass.
        /// </summary>
        public static String TestIf6()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            input.AppendLine("#define goal2 (a == 4);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            // Writing 3 right before the test makes the condition false, whatever the start value
            // 2 would have given.
            input.AppendLine("          <Program>a = 3;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            input.AppendLine("}</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Adds a second variable b and a second if/else that reads the first block's result.
        /// Tracing one pass from a = 2, b = 2: a = 3, then a == 1 fails, so a = 4. Next b = a + 1 =
        /// 5, and a == 5 fails, so b = 5 * 2 = 10. Each pass ends with a = 4 and b = 10, exactly
        /// goal2's pair, while a equals 3 only partway through a pass.
        /// </summary>
        public static String TestIf7()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            // The domain of b, {0..20}, is wider than a's, and the largest value this program
            // writes to b is 10.
            input.AppendLine("var b: {0..20} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            // The && operator is written as &amp;&amp; because the Declaration text is XML element
            // content, where a bare & is not well-formed. An XML parser hands the declaration the
            // plain &&.
            input.AppendLine("#define goal2 (a == 4 &amp;&amp; b == 10);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            input.AppendLine("          <Program>a = 3;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            input.AppendLine("}");
            // The empty line only adds a line break between the two if/else statements in the
            // program text.
            input.AppendLine("");
            // This line runs after the first if/else, and the order matters. Placed above that
            // block, it would give b = 3 + 1 = 4 and then 4 * 2 = 8, so the pass would end with b
            // = 8 instead of 10.
            input.AppendLine("b = a + 1;");
            input.AppendLine("if(a == 5)");
            input.AppendLine("{");
            input.AppendLine("\tb = 6;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            // This branch is taken on every pass because a is 4 at this point, and 5 * 2 = 10
            // stays inside b's domain.
            input.AppendLine("\tb = b * 2;");
            input.AppendLine("}</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Lets the branch choose b instead of a, then follows it with an unconditional doubling.
        /// Tracing from a = 2, b = 2: a = 3, then a == 1 fails, so b = 3, then b = 3 * 2 = 6. Each
        /// pass ends with a = 3 and b = 6, matching goal1. Nothing ever assigns 4 to a, so goal2's
        /// value is never produced.
        /// </summary>
        public static String TestIf8()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("var b: {0..20} = 2;");
            input.AppendLine("System = P1();");
            // goal1 tests both variables, and b reaches 6 only after the doubling at the end of
            // the program.
            input.AppendLine("#define goal1 (a == 3 &amp;&amp; b == 6);");
            input.AppendLine("#define goal2 (a == 4);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            input.AppendLine("          <Program>a = 3;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \tb = 1;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\tb = 3;");
            input.AppendLine("}");
            // The doubling sits outside the braces and runs after whichever branch was taken. Had
            // the then-branch run, b would end at 1 * 2 = 2.
            input.AppendLine("b = b * 2;</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Nests an if/else inside the outer else-branch, then overwrites b afterwards. Tracing
        /// from a = 2, b = 2: a = 3, a == 1 fails, a = 4, and the inner a == 4 holds, so b = 10.
        /// Then b = a + 1 = 5, and a == 5 fails, so b = 5 * 2 = 10. The inner 10 is replaced, yet
        /// the pass still ends with a = 4, b = 10.
        /// </summary>
        public static String TestIf9()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("var b: {0..20} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            // This is the same goal2 as TestIf7, so the added nested block must leave the end
            // values of a pass unchanged.
            input.AppendLine("#define goal2 (a == 4 &amp;&amp; b == 10);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            input.AppendLine("          <Program>a = 3;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            // A line holding only a tab stays in the program text as whitespace.
            input.AppendLine("\t");
            // The inner condition reads a right after the outer else-branch set it to 4, so its
            // then-branch is the one taken.
            input.AppendLine("\tif(a == 4)");
            input.AppendLine("\t{");
            input.AppendLine("\t\tb = 10;");
            input.AppendLine("\t}");
            input.AppendLine("\telse");
            input.AppendLine("\t{");
            // This branch is never reached, because the inner test always sees a == 4. Even if it
            // ran, the b = a + 1 below would overwrite the 20.
            input.AppendLine("\t    b = 20;");
            input.AppendLine("\t}");
            input.AppendLine("}");
            input.AppendLine("");
            // This runs after the whole nested block, so neither nested write to b survives to the
            // end of the pass.
            input.AppendLine("b = a + 1;");
            input.AppendLine("if(a == 5)");
            input.AppendLine("{");
            input.AppendLine("\tb = 6;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\tb = b * 2;");
            input.AppendLine("}</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Like TestIf9's nested block, but the inner test is a == 5 and nothing follows the block.
        /// Tracing from a = 2, b = 2: a = 3, a == 1 fails, a = 4, and a == 5 fails, so the inner
        /// else sets b = 20. Each pass ends with a = 4 and b = 20, the pair goal2 asks for, and 20
        /// is the top of b's domain.
        /// </summary>
        public static String TestIf10()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("var b: {0..20} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            input.AppendLine("#define goal2 (a == 4 &amp;&amp; b == 20);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            input.AppendLine("          <Program>a = 3;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            input.AppendLine("\t");
            // With a just set to 4 this test is false, so the inner else-branch decides b.
            input.AppendLine("\tif(a == 5)");
            input.AppendLine("\t{");
            input.AppendLine("\t\tb = 10;");
            input.AppendLine("\t}");
            input.AppendLine("\telse");
            input.AppendLine("\t{");
            input.AppendLine("\t    b = 20;");
            input.AppendLine("\t}");
            input.AppendLine("}");
            // Here the closing tag sits on its own line, so the program text ends with a line
            // break after the last brace.
            input.AppendLine("</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Exercises an inner if with no else. Tracing from a = 2, b = 2: a = 3, a == 1 fails, a =
        /// 4, and the inner a == 5 fails. With no else, b stays at its start value 2. Each pass
        /// ends with a = 4 and b = 2, which is goal2's pair, so goal2 depends on b keeping its
        /// declared start value.
        /// </summary>
        public static String TestIf11()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("var b: {0..20} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            // b == 2 is b's declared start value, and no line of this program ever writes to b on
            // a pass.
            input.AppendLine("#define goal2 (a == 4 &amp;&amp; b == 2);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            input.AppendLine("          <Program>a = 3;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            input.AppendLine("\ta = 4;");
            input.AppendLine("\t");
            // No else follows this block, so when the test fails, b is left untouched rather than
            // assigned.
            input.AppendLine("\tif(a == 5)");
            input.AppendLine("\t{");
            input.AppendLine("\t\tb = 10;");
            input.AppendLine("\t}");
            input.AppendLine("}");
            input.AppendLine("</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }

        /// <summary>
        /// Nests an if/else in the then-branch and an else-less if in the else-branch, and forces
        /// the outer choice with a = 1. Tracing from a = 2, b = 2: a = 1, a == 1 holds, a = 3, and
        /// the inner a == 5 fails, so b = a + 1 = 4. Each pass ends with a = 3 and b = 4, which
        /// satisfies both goal1 and goal2. The outer else-branch is never entered.
        /// </summary>
        public static String TestIf12()
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("<LTS>");
            input.AppendLine("  <Declaration>var a: {0..5} = 2;");
            input.AppendLine("var b: {0..20} = 2;");
            input.AppendLine("System = P1();");
            input.AppendLine("#define goal1 (a == 3);");
            // Any values meeting this goal2 also meet goal1, since both require a == 3.
            input.AppendLine("#define goal2 (a == 3 &amp;&amp; b == 4);");
            input.AppendLine("#assert System reaches goal1;");
            input.AppendLine("#assert System reaches goal2;");
            input.AppendLine("</Declaration>");
            input.AppendLine("  <Processes>");
            input.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
            input.AppendLine("      <States>");
            input.AppendLine("        <State Name=\"State 1\" Init=\"True\">");
            input.AppendLine("          <Position X=\"1.6\" Y=\"1.6\" Width=\"0.2\" />");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </State>");
            input.AppendLine("      </States>");
            input.AppendLine("      <Links>");
            input.AppendLine("        <Link>");
            input.AppendLine("          <From>State 1</From>");
            input.AppendLine("          <To>State 1</To>");
            input.AppendLine("          <Select></Select>");
            input.AppendLine("          <Event>increase</Event>");
            input.AppendLine("          <ClockGuard>");
            input.AppendLine("          </ClockGuard>");
            input.AppendLine("          <Guard>");
            input.AppendLine("          </Guard>");
            // The leading a = 1 fixes the outer branch on every pass, whatever a held before.
            input.AppendLine("          <Program>a = 1;");
            input.AppendLine("if(a == 1)");
            input.AppendLine("{");
            input.AppendLine(" \ta = 3;");
            input.AppendLine(" \t");
            // The inner test reads a after it was set to 3 two lines up, so it is false and the
            // inner else-branch runs.
            input.AppendLine(" \tif(a == 5)");
            input.AppendLine("\t{");
            input.AppendLine("\t\tb = 10;");
            input.AppendLine("\t}");
            input.AppendLine("\telse");
            input.AppendLine("\t{");
            // This reads a after the outer then-branch set it to 3, so b = 3 + 1 = 4.
            input.AppendLine("\t\tb = a + 1;");
            input.AppendLine("\t}");
            input.AppendLine("}");
            input.AppendLine("else");
            input.AppendLine("{");
            // This branch is never reached, because a is 1 whenever the outer test runs. It
            // repeats TestIf11's else-less inner if.
            input.AppendLine("\ta = 4;");
            input.AppendLine("\t");
            input.AppendLine("\tif(a == 5)");
            input.AppendLine("\t{");
            input.AppendLine("\t\tb = 10;");
            input.AppendLine("\t}");
            input.AppendLine("}");
            input.AppendLine("</Program>");
            input.AppendLine("          <ClockReset>");
            input.AppendLine("          </ClockReset>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.3\" Y=\"2.61\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine("          <Nail>");
            input.AppendLine("            <Position X=\"1.82\" Y=\"2.87\" Width=\"0.1\" />");
            input.AppendLine("          </Nail>");
            input.AppendLine(" <Label> ");
            input.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
            input.AppendLine(" </Label> ");
            input.AppendLine("        </Link>");
            input.AppendLine("      </Links>");
            input.AppendLine("    </Process>");
            input.AppendLine("  </Processes>");
            input.AppendLine("</LTS>");
            return input.ToString();
        }
    }
}
