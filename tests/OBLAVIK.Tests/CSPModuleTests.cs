/*
 * Drives the CSP module in two ways. One is the external ModuleHost process, which is given a
 * model file and switches and is judged by its exit code and console text. The other is
 * in-process: a facade parses the model and a single named assertion is run, with its verdict and
 * witness trace compared. Host serves the first way and Check the second. Check holds the
 * specification's shared-data lock while the assertion is initialised and started, and releases it
 * even when verification throws. The Counter model is shared by the host tests, while the later
 * tests build small models inline that each show one language rule.
 */
using System;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.CSP;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>
    /// The CSP module (OBLAVIK.CSP) as the module host loads it: parse, verify in the model-checking
    /// window, simulate, the examples menu; and the CSP# rules its verdicts rest on, each model
    /// parsed by the facade and its assertion run as the model-checking window runs it.
    /// </summary>
    public class CSPModuleTests
    {
        /// <summary>
        /// Writes the model as m.csp into a folder and runs ModuleHost.exe there. The host is given
        /// the CSP assembly's path and the facade's full type name, then the file name, the
        /// caller's switches and a fixed -x 0. The path is quoted so that a path with spaces stays
        /// one argument.
        /// </summary>
        static (int ExitCode, string Output) Host(string model, string switches)
        {
            var dir = ProcessRunner.Folder("m.csp", model);
            return ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(ModuleFacade).Assembly.Location + "\" " + typeof(ModuleFacade).FullName + " m.csp " + switches + " -x 0", dir);
        }

        // Two users share a counter; a lock process hands out the right to increment it (the README's model).
        const string Counter =
            "#define N 2;\n" +
            "var count : {0..3} = 0;\n" +
            "var visits[N];\n" +
            "channel req 0;\n" +
            "channel rel 0;\n" +
            "Lock() = req?u -> rel?v -> Lock();\n" +
            "User(i) = [count < 3] req!i -> inc.i{count = count + 1; visits[i] = visits[i] + 1} -> rel!i -> User(i);\n" +
            "System() = Lock() ||| (||| i:{0..N-1} @ User(i));\n" +
            "Visible() = System() \\ {req.0, req.1, rel.0, rel.1};\n" +
            "Spec() = inc.0 -> Spec() [] inc.1 -> Spec();\n" +
            "Chaos() = (inc.0 -> Chaos() [] inc.1 -> Chaos()) <> Stop;\n" +
            "#define full count == 3;\n" +
            "#assert System() deadlockfree;\n" +
            "#assert Visible() deterministic;\n" +
            "#assert System() reaches full with max(visits[0]);\n" +
            "#assert Visible() refines Spec();\n" +
            "#assert Visible() refines <F> Spec();\n" +
            "#assert Visible() refines <FD> Chaos();\n" +
            "#assert System() |= <> full;\n" +
            "#assert System() |= [] (inc.0 -> <> inc.1);\n";

        [Fact]
        public void ParseListsTheProcessesAndAssertionsOrTheErrorWithItsLine()
        {
            // With no switches the host only parses. It lists the processes in declaration order
            // and gives each assertion in normalised text.
            var (code, output) = Host(Counter, "");
            Assert.Equal(0, code);
            Assert.Contains("Parsed m.csp with CSP Model: processes Lock, System, Visible, Spec, Chaos; assertions System() deadlockfree, Visible() deterministic, "
                + "System() reaches full with max(visits[0]), Visible() refines Spec(), Visible() refines <F> Spec(), Visible() refines <FD> Chaos(), "
                + "System() |= <> full, System() |= [] (inc.0 -> <> inc.1)", output);

            (code, output) = Host("P() = a -> Skip;\nQ() = b -> -> Skip;\n", "-m");
            // A parse error makes the host exit with 1 even when -m asks for verification, and the
            // model-checking window is never reached. Column 11 is the second -> when columns are
            // counted from zero.
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 2, column 11: Invalid Symbol: '->'", output);
            Assert.DoesNotContain("model-checking window", output);

            (code, output) = Host("P() = a -> Skip;\n#import \"OBLAVIK.Lib.Nothing\";\n", "");
            // Column 8 is the opening quote of the library name when counted from zero, which is
            // consistent with the previous case.
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 2, column 8: The library OBLAVIK.Lib.Nothing is not in the repository.", output);
        }

        [Fact]
        public void TheModelCheckingWindowGivesEachAssertionItsVerdict()
        {
            // -m -v verifies every assertion of Counter. The guard count < 3 blocks both users
            // after three increments, so System deadlocks. The shortest witness gives all three
            // increments to user 0, which also shows visits[0] reaching 3.
            var (code, output) = Host(Counter, "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified System() deadlockfree: INVALID", output);
            Assert.Contains("<init -> req.0 -> inc.0 -> rel.0 -> req.0 -> inc.0 -> rel.0 -> req.0 -> inc.0 -> rel.0>", output);
            // With req and rel hidden, which user gets the lock becomes an internal choice, so
            // Visible is not deterministic.
            Assert.Contains("Verified Visible() deterministic: INVALID", output);
            Assert.Contains("Verified System() reaches full with max(visits[0]): VALID", output);
            Assert.Contains("Maximum value of visits[0]: 3", output);
            Assert.Contains("Verified Visible() refines Spec(): VALID", output);
            // Every trace of Visible is a trace of Spec, but Visible can refuse inc events, for
            // example once count is 3, and Spec never does. The traces check therefore passes and
            // the failures check fails.
            Assert.Contains("Verified Visible() refines <F> Spec(): INVALID", output);
            // Chaos may internally choose Stop, so it allows every refusal, and
            // failures-divergence refinement holds.
            Assert.Contains("Verified Visible() refines <FD> Chaos(): VALID", output);
            Assert.Contains("Verified System() |= <> full: VALID", output);
            // User 0 can take all three increments, after which inc.1 never happens, so the
            // response property fails.
            Assert.Contains("Verified System() |= [] (inc.0 -> <> inc.1): INVALID", output);
        }

        [Fact]
        public void TheExamplesThatImportLibrariesVerify()
        {
            // -e picks an example from the menu by its name, and any values after = are its
            // parameters. These examples import libraries, so a verdict also shows the imports
            // resolved.
            var (code, output) = Host("", "-e \"Hardware API\" -m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified System() deadlockfree: INVALID", output);
            Assert.Contains("<init -> chAdmin.80 -> power_up -> initializatioin -> chA.77 -> chA.78 -> chB.77 -> chB.78 -> chA.79 -> send_data_1 -> chB.79 -> receive_data_2>", output);

            (code, output) = Host("", "-e \"Linked List=2,4,1\" -m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified Syst() refines Sys(): VALID", output);
        }

        [Fact]
        public void TheSimulationWindowOpens()
        {
            // -s opens the simulation window instead of verifying.
            var (code, output) = Host(Counter, "-s");
            Assert.Equal(0, code);
            Assert.Contains("Opened the simulation window.", output);
        }

        [Fact]
        public void TheExamplesMenuWritesAModelThatVerifies()
        {
            // Hanoi Tower with 2 as its parameter is written as a new model and then verified like
            // a file model.
            var (code, output) = Host("", "-e \"Hanoi Tower=2\" -m -v");
            Assert.Equal(0, code);
            Assert.Contains("Opened a generated CSP Model model", output);
            Assert.Contains("Verified System() reaches goal: VALID", output);
        }

        /// <summary>
        /// Parses the model through the facade and runs the assertion as the model-checking window
        /// does (shortest witness traces); the result and the trace.
        /// </summary>
        static (VerificationResultType Result, string Trace) Check(string model, string assertion, ModuleFacadeBase facade = null)
        {
            // Uses the given facade when there is one, otherwise a CSP facade. Callers pass the
            // PRTS facade for models that need it.
            var spec = (facade ?? new ModuleFacade()).ParseSpecification(model, "", "m.csp");
            // The database is keyed by the assertion's text, and the text must match the parser's
            // normalised form, such as System() with parentheses.
            AssertionBase a = spec.AssertionDatabase[assertion];
            // The lock is held only around UIInitialize and InternalStart. The finally block
            // releases it even when an out-of-range value or bad index throws from verification.
            spec.LockSharedData(true);
            try
            {
                a.UIInitialize(null, spec, FairnessType.NO_FAIRNESS, false, false, false, true, false, true);
                a.InternalStart();
            }
            finally
            {
                spec.UnLockSharedData();
            }
            // The trace is rendered as <init -> e1 -> ...>, the form the tests compare against.
            return (a.VerificationResult, AssertionBase.TraceToString(a.CounterExampleTrace));
        }

        [Fact]
        public void TheExampleGeneratorsWriteModelsThatRun()
        {
            // the board's numbers are in its declared range
            var (lose, _) = Check(OBLAVIK.CSP.Ultility.Examples.ExamplesForBDD.MineSweeper(), "Game() reaches goal_lose");
            // The generated board reaches its losing goal without a range error.
            Assert.Equal(VerificationResultType.VALID, lose);

            // the button turns the light on where dim is 0 (the timed model is the PRTS module's)
            foreach (string model in new[] { OBLAVIK.CSP.Ultility.Examples.Examples.LightControlSystem(), OBLAVIK.CSP.Ultility.Examples.ExamplesForBDD.LightControlSystem() })
            {
                // Appends a goal and an assertion to each generated model. The assertion is
                // written without parentheses, yet it is found under System() reaches lit.
                var (result, trace) = Check(model + "#define lit on;\n#assert System reaches lit;\n", "System() reaches lit", new OBLAVIK.PRTS.ModuleFacade());
                Assert.Equal(VerificationResultType.VALID, result);
                Assert.EndsWith("button.1 -> [if((dim == 0))] -> turnOn>", trace);
            }
        }

        [Fact]
        public void ChannelsHandTheirValuesOver()
        {
            // a synchronous channel joins an output (here with its program) and an input in one
            // step c.v; the guard of an input tests the value
            const string Sync = "var x = 0;\nchannel c 0;\n#define set x == 1;\n"
                + "P() = c!3{x = 1} -> Skip ||| c?[v > 2]v -> got.v -> Skip;\nQ() = c!1 -> Skip ||| c?[v > 2]v -> Skip;\n";
            // c!3 and c?v meet in one step c.3, and the input's guard accepts 3. Both sides then
            // end, so P terminates.
            Assert.Equal((VerificationResultType.INVALID, "<init -> c.3 -> got.3 -> terminate>"), Check(Sync + "#assert P() nonterminating;", "P() nonterminating"));
            // The sending side's program x = 1 runs within the synchronisation step, so set holds
            // right after c.3.
            Assert.Equal((VerificationResultType.VALID, "<init -> c.3>"), Check(Sync + "#assert P() reaches set;", "P() reaches set"));
            // Q only offers c!1, which the guard v > 2 refuses, so neither side can move.
            Assert.Equal(VerificationResultType.INVALID, Check(Sync + "#assert Q() deadlockfree;", "Q() deadlockfree").Result);

            // a buffered channel keeps the order of its messages and holds no more than its size
            const string Buffer = "channel b 2;\nP() = b!1 -> b!2 -> Skip ||| b?x -> out.x -> Skip;\nR() = b!1 -> b!2 -> b!3 -> Skip;\n";
            // The single receive takes the first message, 1, so out.1 can happen and out.2 never
            // does.
            Assert.Equal(VerificationResultType.INVALID, Check(Buffer + "#assert P() |= [] !out.1;", "P() |= [] !out.1").Result);
            Assert.Equal(VerificationResultType.VALID, Check(Buffer + "#assert P() |= [] !out.2;", "P() |= [] !out.2").Result);
            // R has no receiver, so its third send blocks on the full two-place buffer. Buffered
            // sends appear as b!v in the trace.
            Assert.Equal((VerificationResultType.INVALID, "<init -> b!1 -> b!2>"), Check(Buffer + "#assert R() deadlockfree;", "R() deadlockfree"));

            // an element of a channel array by its index; an index past the array is an error
            const string Array = "channel a[2] 1;\nP(i) = a[i]!i -> a[i]?y -> got.y -> Skip;\n";
            // P(1) sends 1 into a[1] and reads the same value back, so got.1 always happens.
            Assert.Equal(VerificationResultType.VALID, Check(Array + "#assert P(1) |= <> got.1;", "P(1) |= <> got.1").Result);
            // a has indices 0 and 1 only, and the out-of-bounds exception propagates out of Check.
            Assert.Throws<OBLAVIK.Common.Classes.Expressions.ExpressionClass.IndexOutOfBoundsException>(() => Check(Array + "#assert P(2) deadlockfree;", "P(2) deadlockfree"));
        }

        [Fact]
        public void CompositionsSynchroniseOnSharedEventsTerminateTogetherAndHideEvents()
        {
            // in || the events of both alphabets happen together, in ||| each alone
            const string Model = "P() = a -> b -> Skip;\nQ() = b -> c -> Skip;\nPar() = P() || Q();\nInt() = P() ||| Q();\n"
                + "#alphabet R {a};\nR() = a -> Skip;\nLeft() = R() || (b -> a -> Skip);\n"
                + "Hid() = Int() \\ {b};\nAt() = atomic{x -> y -> Skip} ||| z -> Skip;\n#define never false;\n";
            // a is P's alone. b needs both P and Q, then c is Q's. Both sides reach Skip and
            // terminate as one event.
            Assert.Equal((VerificationResultType.INVALID, "<init -> a -> b -> c -> terminate>"), Check(Model + "#assert Par() nonterminating;", "Par() nonterminating"));
            // Interleaving lets Q do b alone at the start, and Par cannot do that.
            Assert.Equal((VerificationResultType.INVALID, "<init -> b>"), Check(Model + "#assert Int() refines Par();", "Int() refines Par()"));
            // the declared alphabet of R shares only a: b happens alone, then both take a
            Assert.Equal((VerificationResultType.INVALID, "<init -> b -> a -> terminate>"), Check(Model + "#assert Left() nonterminating;", "Left() nonterminating"));
            // hidden events are τ; an atomic block, once started, is not interleaved
            Assert.Equal(VerificationResultType.VALID, Check(Model + "#assert Hid() |= [] !b;", "Hid() |= [] !b").Result);
            // Once x starts the atomic block, z cannot come before y.
            Assert.Equal(VerificationResultType.VALID, Check(Model + "#assert At() |= [](x -> (!z U y));", "At() |= [](x -> (!z U y))").Result);
            // In Int, after a, P's b can happen before Q's c.
            Assert.Equal(VerificationResultType.INVALID, Check(Model + "#assert Int() |= [](a -> (!b U c));", "Int() |= [](a -> (!b U c))").Result);
        }

        [Fact]
        public void ConditionalChoicesFollowTheValuation()
        {
            const string Model = "var x : {0..2} = 1;\n#define one x == 1;\n"
                + "If() = if (x == 1) { a -> Skip } else { b -> Skip };\nNoElse() = if (x == 0) { a -> Skip };\n"
                + "Ifa() = ifa (x == 1) { a -> Skip } else { b -> Skip };\nIfb() = ifb (x == 0) { a -> Skip };\n"
                + "Case() = case { x == 0: a -> Skip x == 1: b -> Skip default: c -> Skip };\nGuard() = [x == 0] a -> Skip [] [one] b -> Skip;\n"
                + "Up() = up{x++} -> Up();\n";
            // if takes a τ step to the branch, without else the branch is Skip; ifa takes none; ifb waits
            Assert.Equal((VerificationResultType.INVALID, "<init -> [if((x == 1))] -> a -> terminate>"), Check(Model + "#assert If() nonterminating;", "If() nonterminating"));
            // With x equal to 1, the condition fails and there is no else, so the τ step labelled
            // if! leads straight to termination.
            Assert.Equal((VerificationResultType.INVALID, "<init -> [if!((x == 0))] -> terminate>"), Check(Model + "#assert NoElse() nonterminating;", "NoElse() nonterminating"));
            Assert.Equal((VerificationResultType.INVALID, "<init -> a -> terminate>"), Check(Model + "#assert Ifa() nonterminating;", "Ifa() nonterminating"));
            // ifb waits until its condition holds, and x never changes here, so the process is
            // stuck at init.
            Assert.Equal((VerificationResultType.INVALID, "<init>"), Check(Model + "#assert Ifb() deadlockfree;", "Ifb() deadlockfree"));
            // case takes the first condition that holds; a guard offers its process where it holds
            Assert.Equal((VerificationResultType.INVALID, "<init -> [case((x == 1))] -> b -> terminate>"), Check(Model + "#assert Case() nonterminating;", "Case() nonterminating"));
            // Only the [one] branch is enabled, and a guard adds no τ step.
            Assert.Equal((VerificationResultType.INVALID, "<init -> b -> terminate>"), Check(Model + "#assert Guard() nonterminating;", "Guard() nonterminating"));
            // a variable that leaves its declared range is an error
            Exception error = Assert.ThrowsAny<Exception>(() => Check(Model + "#assert Up() deadlockfree;", "Up() deadlockfree"));
            Assert.Contains("Variable x's current value 3 is out of the range {0..2}", error.Message);
        }

        [Fact]
        public void ProgramsUpdateArraysAndDropTheirLocalVariables()
        {
            // a[i][j] of an array declared a[2][3] is its element 3i+j; [v(n)] repeats v, lo..hi lists a range
            const string Model = "#define R 2;\nvar m[R][3];\nvar r = [7(2), 1..3];\nvar s = 0;\n"
                + "P() = w{var t = 4; m[1][2] = t + r[1] + r[4]; while (t > 0) { t = t - 1; s = s + 1 }} -> Skip;\n"
                + "Q(k:{0..1}) = go.k -> Q(k + 1);\n"
                + "#define done m[1][2] == 14 && m[0][2] == 0 && s == 4;\n#assert P() reaches done;\n#assert Q(0) deadlockfree;\n";
            // r is [7,7,1,2,3], so r[1] is 7 and r[4] is 3, and t is 4. m[1][2], which is element
            // 3·1+2 = 5, becomes 4 + 7 + 3 = 14. The loop runs four times, so s ends at 4.
            // Everything happens inside the single event w.
            Assert.Equal((VerificationResultType.VALID, "<init -> w>"), Check(Model, "P() reaches done"));
            var spec = (OBLAVIK.CSP.LTS.Specification)new ModuleFacade().ParseSpecification(Model, "", "m.csp");
            // The initial valuation stores the 2×3 array flat as six zeros.
            Assert.Equal("[0,0,0,0,0,0]", spec.SpecValuation.Variables["m"].ExpressionID);
            Assert.Equal("[7,7,1,2,3]", spec.SpecValuation.Variables["r"].ExpressionID);
            // a parameter that leaves its declared range is an error; the program's t is not kept
            Exception error = Assert.ThrowsAny<Exception>(() => Check(Model, "Q(0) deadlockfree"));
            Assert.Contains("Argument k's current value 2 is out of its range {0..1}", error.Message);
        }

        [Fact]
        public void ParseRefusesUndeclaredNamesAndWrongCalls()
        {
            // Each parse error is thrown as a ParsingException, and the message names the
            // offending declaration or use.
            Exception error = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("P() = a -> Q(1);\nQ() = b -> Skip;\n", "", "m.csp"));
            Assert.Contains("Process Q takes 0 parameter(s) but is given 1.", error.Message);
            error = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("P() = a{y = 1} -> Skip;\n", "", "m.csp"));
            Assert.Contains("Only a variable can be assigned", error.Message);
            error = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("var x;\nvar x;\n", "", "m.csp"));
            Assert.Contains("x is declared twice.", error.Message);
            error = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("P() = c!1 -> Skip;\n", "", "m.csp"));
            Assert.Contains("Channel c is not declared.", error.Message);
            error = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("P() = a{call(LCD_blink, 1)} -> Skip;\n", "", "m.csp"));
            Assert.Contains("The method LCD_blink is not in a library the model imports.", error.Message);
            error = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("var<Set> s;\n", "", "m.csp"));
            Assert.Contains("The type Set is not in a library the model imports.", error.Message);
            // Once the library is imported the type is known, but its constructor does not accept
            // one argument.
            error = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("#import \"OBLAVIK.Lib.Set\";\nvar<Set> s = new Set(1);\n", "", "m.csp"));
            Assert.Contains("The type Set takes no 1 argument(s).", error.Message);
            var twice = Assert.Throws<ParsingException>(() => new ModuleFacade().ParseSpecification("P() = a -> Skip;\n#assert P() deadlockfree;\n#assert P() deadlockfree;\n", "", "m.csp"));
            Assert.Equal(("The assertion P() deadlockfree is given twice.", 3), (twice.Message, twice.Line));
        }

        [Fact]
        public void LibraryValuesChangeWithTheirMethodsAndAFreedEntryIsTakenAgain()
        {
            // three entries: Head (0), Tail (1) and one that Create can take
            const string model =
                "#import \"OBLAVIK.Lib.EntryList\";\n" +
                "#import \"OBLAVIK.Lib.Set\";\n" +
                "var<EntryList> l = new EntryList(3, 0, 9);\n" +
                "var<Set> s;\n" +
                "var e; var f;\n" +
                "Add() = add{e = l.Create(e, 5, 1); l.SetNext(0, e); f = l.Create(f, 6, 1); s.Add(2)} -> Drop();\n" +
                "Drop() = drop{l.SetNext(0, 1); l.Reset2(e, 0); e = 0; f = l.Create(f, 6, 1); s.Remove(2)} -> Stop;\n" +
                "#define full f == 0 && l.Key(l.Next(0)) == 5 && s.Contains(2);\n" +
                "#define reused f == 2 && l.Key(2) == 6 && l.Next(0) == 1;\n" +
                "#define kept reused && s.Contains(2);\n" +
                "#assert Add() reaches full;\n" +
                "#assert Add() reaches reused;\n" +
                "#assert Add() reaches kept;\n";
            // After add, e holds the only free entry, so the second Create gets none and f stays
            // 0. Head's next is the entry with key 5, and 2 is in the set.
            Assert.Equal((VerificationResultType.VALID, "<init -> add>"), Check(model, "Add() reaches full"));
            // Drop links Head back to Tail and frees e's entry. The next Create then takes entry 2
            // with key 6.
            Assert.Equal((VerificationResultType.VALID, "<init -> add -> drop>"), Check(model, "Add() reaches reused"));
            // Drop also removed 2 from the set, so reused holds but kept does not.
            Assert.Equal(VerificationResultType.INVALID, Check(model, "Add() reaches kept").Result);

            // the specification's set no longer takes the added key: the list's response differs
            string linkedList = OBLAVIK.CSP.Ultility.Examples.ExamplesForBDD.LinkedList(2, 4, 1).Replace("tau{s.Add(x)}", "tau{s.Remove(x)}");
            var (result, trace) = Check(linkedList, "Syst() refines Sys()");
            Assert.Equal(VerificationResultType.INVALID, result);
            // The witness ends with an add event whose second value appears again in brackets, the
            // point where the list's response differs from the changed specification.
            Assert.Matches(@"-> add\.\d\.(\d)\.\[\1\]>$", trace);
        }
    }
}
