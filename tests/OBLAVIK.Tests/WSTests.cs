using System;
using OBLAVIK.WS.ModelChecking;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>The web-service module (OBLAVIK.WS) through its facade, as the module host loads it.</summary>
    public class WSTests
    {
        // A buyer invokes the seller's service S over a session channel c; the seller answers first,
        // so each message is sent by the role that received the one before (connected).
        const string Shop = @"channel S 1;
Chor Shop {
    Main() = S(Buyer, Seller, {c}) -> c(Seller, Buyer, hello) -> c(Buyer, Seller, req) -> c(Seller, Buyer, offer) -> Skip;
}
Orch Net {
    Role Buyer {
        var got = 0;
        Main() = S!{c} -> c?hello -> c!req -> c?offer -> {got = 1} -> Skip;
    }
    Role Seller[1] {
        Main() = S?{c} -> c!hello -> c?req -> c!offer -> Skip;
    }
}
#define done Buyer.got == 1;
#assert Net deadlockfree;
#assert Net refines Shop;
#assert Net |= [] !done;
";

        // After the invocation the seller holds the turn, but the buyer sends next (not connected).
        const string Unconnected = @"channel S 1;
Chor Shop {
    Main() = S(Buyer, Seller, {c}) -> c(Buyer, Seller, req) -> c(Seller, Buyer, offer) -> Skip;
}
Orch Net {
    Role Buyer { Main() = S!{c} -> c!req -> c?offer -> Skip; }
    Role Seller { Main() = S?{c} -> c?req -> c!offer -> Skip; }
}
#assert Net refines Shop;
";

        static (int, string) Host(string model, string switches)
        {
            var dir = ProcessRunner.Folder("m.ws", model);
            var facade = "\"" + typeof(OBLAVIK.ModelChecking.ModuleFacade).Assembly.Location + "\" " + typeof(OBLAVIK.ModelChecking.ModuleFacade).FullName;
            return ProcessRunner.Run("ModuleHost.exe", facade + " m.ws " + switches + " -x 0", dir);
        }

        [Fact]
        public void ParseListsTheOrchestrationAndTheAssertionsAndReportsASyntaxError()
        {
            var (code, output) = Host(Shop, "");
            Assert.Equal(0, code);
            Assert.Contains("processes Net; assertions Net() deadlockfree, Net() refines Shop(), Net() |= []! done", output);

            (code, output) = Host(Shop.Replace("c!offer -> Skip;", "c!offer -> Skip"), "-m");
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 12, column 4: missing ';' at '}'", output);
            Assert.DoesNotContain("model-checking window", output);
        }

        [Fact]
        public void TheModelCheckingWindowGivesEachAssertionItsVerdict()
        {
            var (code, output) = Host(Shop, "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified Net() deadlockfree: VALID", output);
            Assert.Contains("Verified Net() refines Shop(): VALID", output);
            Assert.Contains("Verified Net() |= []! done: INVALID", output);
            Assert.Contains("<init -> S!1 -> S?1 -> c:1!hello -> c:1?hello -> c:1!req -> c:1?req -> c:1!offer -> c:1?offer -> τ", output);

            // A call whose argument reads a variable is one state for each value of the variable (Main, n = 1, 2, 0).
            (code, output) = Host(@"channel S 1;
Chor C { Main() = Skip; }
Orch O {
    Role A {
        var n = 0;
        Main() = P(n);
        P(i) = {n = (i + 1) % 3} -> P(n);
    }
}
#assert O deadlockfree;
", "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified O() deadlockfree: VALID", output);
            Assert.Contains("Visited States:4" + Environment.NewLine, output);
        }

        [Fact]
        public void TheChoreographyFollowsTheOrchestrationsSessionChannelsInARefinementCheck()
        {
            // The buyer may send before the seller has taken the invocation, which the choreography forbids.
            var (code, output) = Host(Unconnected, "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified Net() refines Shop(): INVALID", output);
            Assert.Contains("<init -> S!1 -> c:1!req>", output);
        }

        [Fact]
        public void CaseIfChoiceAndDataOperationsRunAsWritten()
        {
            // The bank quotes 0 and 1 (case on i < N), counting each ok; the client adds the quotes up.
            const string deal = @"#define N 2;
channel S 1;
Chor Deal {
    Main() = S(Client, Bank, {c, d}) -> Talk(0);
    Talk(i) = if (i < N) { c(Bank, Client, quote.i) -> c(Client, Bank, ok) -> Talk(i + 1) } else { d(Bank, Client, bye) -> Skip };
}
Orch Org {
    Role Client {
        var n = 0;
        var log[3] = [0(3)];
        Main() = S!{c, d} -> Loop();
        Loop() = c?quote.q -> {n = n + q; Client.log[0] = q; var t = 2; while (t > 0) { t = t - 1; }} -> c!ok -> Loop() [] d?bye -> Skip;
    }
    Role Bank {
        var count = 0;
        Main() = S?{c, d} -> Serve(0);
        Serve(i) = case { i < N : c!quote.i -> c?ok -> {count++} -> Serve(i + 1) default : d!bye -> Skip };
    }
}
#define paid Client.n == 1;
#define many Bank.count > N;
#assert Org reaches paid;
#assert Org reaches many;
#assert Org refines Deal;
";
            var (code, output) = Host(deal, "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified Org() reaches paid: VALID", output);
            Assert.Contains("<init -> S!2 -> S?2 -> c:1!quote -> c:1?quote -> τ -> c:1!ok -> c:1?ok -> τ -> c:1!quote -> c:1?quote -> τ>", output);
            Assert.Contains("Verified Org() reaches many: INVALID", output);
            Assert.Contains("Verified Org() refines Deal(): VALID", output);
        }

        [Fact]
        public void TheSimulationWindowOpensOnTheOrchestration()
        {
            var (code, output) = Host(Shop, "-s");
            Assert.Equal(0, code);
            Assert.Contains("Opened the simulation window.", output);
        }

        [Fact]
        public void SynthesisOfAConnectedChoreographyGivesEachRoleItsPart()
        {
            var (code, output) = Host(Shop, "-b \"Choreography Synthesis\"");
            Assert.Equal(0, code);
            Assert.Contains("Window \"Choreography Synthesis Result\":", output);
            Assert.Contains("Orch oShop {", output);
            Assert.Contains("Main() = (S!{c[1]} ->c?hello->c!req->c?offer->Skip);", output);
            Assert.Contains("Main() = (S?{c} ->c!hello->c?req->c!offer->Skip);", output);
        }

        [Fact]
        public void AnUnconnectedChoreographyGetsAMessageThatPassesTheTurn()
        {
            var (code, output) = Host(Unconnected, "-b \"Choreography Synthesis\"");
            Assert.Equal(0, code);
            Assert.Contains("Do you want to get some suggestions to correct it?", output);
            Assert.Contains("Window \"Choreography Correction Result\":", output);
            Assert.Contains("Main() = S(Buyer,Seller,{c})->c(Seller,Buyer,HiThereEvent)->c(Buyer,Seller,req)->c(Seller,Buyer,offer)->Skip;", output);
        }

        [Fact]
        public void AChoreographyIsConnectedWhenEachStepStartsWithTheRoleThatActedLast()
        {
            var facade = new OBLAVIK.ModelChecking.ModuleFacade();
            Assert.True(((Specification)facade.ParseSpecification(Shop, "")).Chor.IsStronglyConnected());
            Assert.False(((Specification)facade.ParseSpecification(Unconnected, "")).Chor.IsStronglyConnected());

            // A guard is decided by the role whose variable it reads: after req the seller holds the turn.
            string guarded = Unconnected.Replace("c(Buyer, Seller, req) -> c(Seller, Buyer, offer) -> Skip", "c(Seller, Buyer, hello) -> c(Buyer, Seller, req.x) -> ([x > 0] c(Seller, Buyer, offer) -> Skip)");
            Assert.True(((Specification)facade.ParseSpecification(guarded, "")).Chor.IsStronglyConnected());
            Assert.False(((Specification)facade.ParseSpecification(guarded.Replace("[x > 0]", "[Buyer.y > 0]"), "")).Chor.IsStronglyConnected());

            // A step whose condition or block names no role keeps the turn where it was: after req the
            // seller holds it, so the buyer may not send next.
            string next = Shop.Replace("c(Seller, Buyer, offer) -> Skip;", "Next(0); Next(i) = STEP;");
            foreach (string step in new[] {
                "if (i < 1) { c(Buyer, Seller, more) -> Skip } else { c(Seller, Buyer, offer) -> Skip }",
                "[i < 1] c(Buyer, Seller, more) -> Skip",
                "case { i < 1 : c(Buyer, Seller, more) -> Skip default : c(Seller, Buyer, offer) -> Skip }",
                "{var t = i;} -> c(Buyer, Seller, more) -> Skip" })
                Assert.False(((Specification)facade.ParseSpecification(next.Replace("STEP", step), "")).Chor.IsStronglyConnected(), step);
            Assert.True(((Specification)facade.ParseSpecification(next.Replace("STEP", "if (i < 1) { c(Seller, Buyer, offer) -> Skip }"), "")).Chor.IsStronglyConnected());

            // A case branch dropped for its constant guard takes no role with it: the seller's branch
            // stays the seller's, though the buyer holds the turn after ack.
            string dropped = guarded.Replace("c(Buyer, Seller, req.x) -> ([x > 0] c(Seller, Buyer, offer) -> Skip)",
                "c(Buyer, Seller, req.x) -> c(Seller, Buyer, ack) -> (||| k:{1..1} @ case { k == 0 : c(Buyer, Seller, a) -> Skip x > 0 : c(Buyer, Seller, more) -> Skip })");
            Assert.False(((Specification)facade.ParseSpecification(dropped, "")).Chor.IsStronglyConnected());
        }
    }
}
