/*
 * Generates source text for three sample models in the tool's modelling language: a randomized
 * consensus protocol, randomized dining philosophers, and a DBM timer test. Each static method
 * appends fixed lines to a StringBuilder. Any part whose length depends on N is unrolled in C#, so
 * the returned string holds concrete constants and array indices. The methods share no state and
 * may be called in any order.
 */
using System;
using System.Text;

namespace OBLAVIK.Common.Examples
{
    public class Examples
    {
        /// <summary>
        /// Builds the coin-flipping consensus model for N processes and bound K. The derived
        /// constants are computed here and written as literals, with each formula kept as a model
        /// comment. For N=2, K=2 this gives range 12, counter_init 6, left 2 and right 10, so the
        /// shared counter starts at 6, a process decides tails at or below 2, and heads at or above
        /// 10.
        /// </summary>
        public static string LoadProbConsensus(int N, int K)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("// COIN FLIPPING PROTOCOL FOR POLYNOMIAL RANDOMIZED CONSENSUS [AH90] ");
            sb.AppendLine("// abc/def 20/11/00");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("// constants");
            sb.AppendLine("#define N " + N + ";");
            sb.AppendLine("#define K " + K + ";");
            sb.AppendLine("#define range " + (2 * (K + 1) * N) + ";//(2*(K+1)*N);");
            sb.AppendLine("#define counter_init " + ((K + 1) * N) + ";//((K+1)*N);");
            sb.AppendLine("#define left " + N + ";//N;");
            sb.AppendLine("#define right " + (2 * (K + 1) * N - N) + ";//(2*(K+1)*N - N);");
            sb.AppendLine("");
            sb.AppendLine("var counter : {0..range}=counter_init;// shared coin");
            sb.AppendLine("var pc[N] : {0..3};// program counter");
            sb.AppendLine("                   // 0 - flip");
            sb.AppendLine("\t               // 1 - write ");
            sb.AppendLine("\t               // 2 - check");
            sb.AppendLine("\t               // 3 - finished");
            sb.AppendLine("var coin[N] : {0..1};// local coin");
            sb.AppendLine("");
            sb.AppendLine("process(i) = \t");
            sb.AppendLine("");
            sb.AppendLine("\t// flip coin");
            sb.AppendLine("\t [pc[i]==0]pcase{");
            sb.AppendLine("\t           [0.5] : [pc[i]==0] {coin[i]=0; pc[i]=1;} -> process(i)");
            sb.AppendLine("\t           default : [pc[i]==0] {coin[i]=1; pc[i]=1;} -> process(i)");
            sb.AppendLine("\t                }  ");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// write tails -1  (reset coin to add regularity)");
            // The counter>0 guard here and the counter<range guard on the heads write keep the
            // shared counter inside its declared domain {0..range}.
            sb.AppendLine("\t[pc[i]==1 && coin[i]==0 && counter>0] {counter=counter-1; pc[i]=2; coin[i]=0;} -> process(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// write heads +1 (reset coin to add regularity)");
            sb.AppendLine("\t[pc[i]==1 && coin[i]==1 && counter<range] {counter=counter+1; pc[i]=2; coin[i]=0;}-> process(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// check");
            sb.AppendLine("\t// decide tails");
            // The three check branches split pc==2 by counter value: at or below left, at or above
            // right, or strictly between. In the last case the process goes back to pc 0 and flips
            // again.
            sb.AppendLine("\t[(pc[i]==2) && (counter<=left)] {pc[i]=3; coin[i]=0;} -> process(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// decide heads");
            sb.AppendLine("\t[(pc[i]==2) && (counter>=right)] {pc[i]=3; coin[i]=1;} -> process(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// flip again");
            sb.AppendLine("\t[(pc[i]==2) && (counter>left) && (counter<right)]{pc[i]=0;} -> process(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// loop (all loop together when done)");

            // The terminal self-loop guard is unrolled for the given N. It tests pc[i] and then
            // pc[(i+j)%N] for j=1..N-1, so each process checks every other one. For N=3 it reads
            // [pc[i]==3&&pc[(i+1)%3]==3&&pc[(i+2)%3]==3].
            sb.Append("\t[pc[i]==3");
            for (int j = 1; j < N; j++)
            {
                sb.Append("&&pc[(i+" + j + ")%" + N + "]==3");
            }
            sb.AppendLine("]{pc[i]=3;} -> process(i)");

            sb.AppendLine("\t;");
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("System = |||i:{0..N-1}@process(i);");
            sb.AppendLine("// labels");
            // The labels below are expanded into tests over concrete indices 0..N-1; for N=2,
            // finished becomes (pc[0]==3 && pc[1]==3).
            sb.Append("#define finished  (pc[0]==3");
            for (int j = 1; j < N; j++)
            {
                sb.Append(" && pc[" + j + "]==3");
            }
            sb.AppendLine(");");

            sb.Append("#define all_coins_equal_0 (coin[0]==0");
            for (int j = 1; j < N; j++)
            {
                sb.Append(" && coin[" + j + "]==0");
            }
            sb.AppendLine(");");

            sb.Append("#define all_coins_equal_1 (coin[0]==1");
            for (int j = 1; j < N; j++)
            {
                sb.Append(" && coin[" + j + "]==1");
            }
            sb.AppendLine(");");

            // agree chains neighbouring pairs rather than comparing each coin with coin[0]. It
            // starts with coin[0]==coin[1] and adds coin[j-1]==coin[j] for j from 2, so N=3 yields
            // (coin[0]==coin[1] && coin[1]==coin[2]).
            sb.Append("#define agree (coin[0]==coin[1]");
            for (int j = 2; j < N; j++)
            {
                sb.Append(" && coin[" + (j - 1) + "]==coin[" + j + "]");
            }
            sb.AppendLine(");");
            sb.AppendLine("");
            // These assertions refer to System and the labels defined above; the ones ending in
            // pmax or pmin carry a probability qualifier.
            sb.AppendLine("#assert System |= <>finished with pmax;");
            sb.AppendLine("#assert System |= <> !finished;");
            sb.AppendLine("#assert System |= []!finished;");
            sb.AppendLine("#assert System |= []finished;");
            sb.AppendLine("#assert System |= [](finished->[]finished);");
            sb.AppendLine("");
            sb.AppendLine("#assert System |= []<>all_coins_equal_0 with pmax;");
            sb.AppendLine("#assert System |= <>(finished&&all_coins_equal_0)with pmax;");
            sb.AppendLine("#assert System |= <>(finished&&all_coins_equal_0)with pmin;");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the randomized dining philosophers model for N philosophers, each with a state
        /// p[i] in 0..11. The two fork formulas kept as model comments are inlined into each guard.
        /// The left fork counts as free when p[(i+1)%N] is in 0..4, 6 or 10, and the right fork
        /// when p[(i+N-1)%N] is in 0..3, 5, 7 or 11.
        /// </summary>
        public static string LoadProbDinningPhil(int N)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("// randomized dining philosophers [LR81] no fair");
            sb.AppendLine("// def/abc 23/01/02");
            sb.AppendLine("");
            sb.AppendLine("// model which does not require fairness");
            sb.AppendLine("// remove the possibility of loops:");
            sb.AppendLine("// (1) cannot stay in thinking ");
            sb.AppendLine("// (2) if first fork not free then cannot move (another philosopher must more)");
            sb.AppendLine("");
            sb.AppendLine("//mdp");
            sb.AppendLine("");
            sb.AppendLine("// atomic formulae ");
            sb.AppendLine("// left fork free and right fork free resp.");
            sb.AppendLine("//formula lfree = (p2>=0&p2<=4)|p2=6|p2=10;");
            sb.AppendLine("//formula rfree = (pN>=0&pN<=3)|pN=5|pN=7|pN=11;");
            sb.AppendLine("#define N " + N + ";");
            sb.AppendLine("var p[N] : {0..11};");
            sb.AppendLine("");
            sb.AppendLine("phil(i) =");
            sb.AppendLine("\t//trying");
            sb.AppendLine("\t[p[i]==0] {p[i]=1} -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// draw randomly");
            sb.AppendLine("\t[p[i]==1]pcase{");
            sb.AppendLine("\t         [0.5] :   [p[i]==1] {p[i]=2} -> phil(i)");
            sb.AppendLine("\t         default : [p[i]==1] {p[i]=3} -> phil(i)");
            sb.AppendLine("\t              }");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// pick up left              ");
            sb.AppendLine("\t[p[i]==2 &&  (p[(i+1)%N]>=0&&p[(i+1)%N]<=4||p[(i+1)%N]==6||p[(i+1)%N]==10)] {p[i]=4} -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// pick up right");
            // Adding N before taking the remainder keeps the operand non-negative for i=0. With
            // N=3, philosopher 0 reads index (0+2)%3=2 for its right fork and index 1 for its
            // left.
            sb.AppendLine("\t[p[i]==3 &&  (p[(i+N-1)%N]>=0&&p[(i+N-1)%N]<=3||p[(i+N-1)%N]==5||p[(i+N-1)%N]==7||p[(i+N-1)%N]==11)] {p[i]=5} -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// pick up right (got left)");
            sb.AppendLine("\t[p[i]==4 &&  (p[(i+N-1)%N]>=0&&p[(i+N-1)%N]<=3||p[(i+N-1)%N]==5||p[(i+N-1)%N]==7||p[(i+N-1)%N]==11)] {p[i]=8} -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// right not free (got left)");
            // States 4 and 5 each have a complementary pair of guards. One requires the other fork
            // free and leads to 8; its negation leads to 6 or 7. So a philosopher holding one fork
            // has exactly one of the two branches enabled.
            sb.AppendLine("\t[p[i]==4 &&  !(p[(i+N-1)%N]>=0&&p[(i+N-1)%N]<=3||p[(i+N-1)%N]==5||p[(i+N-1)%N]==7||p[(i+N-1)%N]==11)] {p[i]=6} -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// pick up left (got right)");
            sb.AppendLine("\t[p[i]==5 &&  (p[(i+1)%N]>=0&&p[(i+1)%N]<=4||p[(i+1)%N]==6||p[(i+1)%N]==10)] {p[i]=8} -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// left not free (got right)");
            sb.AppendLine("\t[p[i]==5 &&  !(p[(i+1)%N]>=0&&p[(i+1)%N]<=4||p[(i+1)%N]==6||p[(i+1)%N]==10)] {p[i]=7} -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// put down left");
            sb.AppendLine("\t[p[i]==6] {p[i]=1}  -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// put down right ");
            sb.AppendLine("\t[p[i]==7] {p[i]=1}  -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// move to eating (got forks)");
            // States 8 to 11 cover eating and then releasing the forks in either order, through
            // two branches out of state 9, before returning to 0.
            sb.AppendLine("\t[p[i]==8] {p[i]=9}  -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// finished eating and put down left");
            sb.AppendLine("\t[p[i]==9] {p[i]=10}  -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// finished eating and put down right");
            sb.AppendLine("\t[p[i]==9] {p[i]=11}  -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// put down right and return to think");
            sb.AppendLine("\t[p[i]==10] {p[i]=0}  -> phil(i)");
            sb.AppendLine("\t[]");
            sb.AppendLine("\t// put down left and return to think");
            sb.AppendLine("\t[p[i]==11] {p[i]=0}  -> phil(i)");
            sb.AppendLine("\t; ");
            sb.AppendLine("");
            sb.AppendLine("System = |||i:{0..N-1}@phil(i);");
            sb.AppendLine("");


            // hungry, eat_one and eat_all are unrolled over indices 0..N-1. hungry and eat_one
            // join the per-philosopher tests with ||, so one philosopher suffices. eat_all joins
            // them with &&, so every philosopher must be in state 8 or 9.
            sb.Append("#define hungry (p[0]>0&&p[0]<8");

            for (int j = 1; j < N; j++)
            {
                sb.Append("||p[" + j + "]>0&&p[" + j + "]<8");
            }
            sb.AppendLine(");");

            sb.Append("#define eat_one (p[0]>=8&&p[0]<=9");
            for (int j = 1; j < N; j++)
            {
                sb.Append("||p[" + j + "]>=8&&p[" + j + "]<=9");
            }
            sb.AppendLine(");");

            sb.Append("#define eat_all (p[0]>=8&&p[0]<=9");
            for (int j = 1; j < N; j++)
            {
                sb.Append("&&p[" + j + "]>=8&&p[" + j + "]<=9");
            }
            sb.AppendLine(");");

            sb.AppendLine("#assert System |= <>eat_all with pmax;");
            sb.AppendLine("#assert System |= <>[]!hungry with pmax;");
            sb.AppendLine("#assert System deadlockfree;");

            return sb.ToString();
        }

        /// <summary>
        /// Builds a test model for the DBM and Set library objects. N bounds how many timers
        /// DBMTest may add, and K becomes the Ceiling passed to each new DBM and the upper limit of
        /// constraint values. Each round adds a timer, delays, and applies any sequence of
        /// constraints and clones. It then either keeps a subset of timers and possibly resets one,
        /// or, when IsConstraintNotSatisfied returns true, restores every variable to its initial
        /// value and starts over.
        /// </summary>
        public static string LoadDBMTesting(int N, int K)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("#import \"OBLAVIK.Lib.DBM\";");
            sb.AppendLine("#import \"OBLAVIK.Lib.Set\";");
            sb.AppendLine("#import \"OBLAVIK.Math\";");
            sb.AppendLine("");
            sb.AppendLine("#define N " + N + ";");
            sb.AppendLine("#define Ceiling " + K + ";");
            sb.AppendLine("");
            sb.AppendLine("var<DBM> dbm = new DBM(Ceiling);");
            sb.AppendLine("var<Set> timers = new Set();");
            sb.AppendLine("var timerCount = 0;");
            sb.AppendLine("var timerID = 1;");
            sb.AppendLine("var result = false;");
            sb.AppendLine("");

            sb.AppendLine("DBMTest() = [timerCount < N]\t\t\t\t");
            // timerCount is reread from the set after each add, so it follows the set's size
            // rather than counting adds.
            sb.AppendLine("\t\t\tnewTimerID{timerID = dbm.GetNewTimerID();} -> AddTimer.timerID{dbm.AddTimer(timerID); timers.Add(timerID); timerCount = timers.Count();} -> ");
            sb.AppendLine("\t\t\t(Delay{dbm.Delay()} -> \t\t\t");
            sb.AppendLine("\t\t\t\t(OneCycle; ");
            sb.AppendLine("\t\t\t\t\t check{result = dbm.IsConstraintNotSatisfied()} ->");
            sb.AppendLine("\t\t\t\t\t ifa (!result)");
            sb.AppendLine("\t\t\t\t\t {");
            // powset is 2 to the power timerCount, the number of subsets of the current timers.
            // After a subset is kept, the model either starts another round or resets one timer
            // first.
            sb.AppendLine("\t\t\t\t\t \tConstraintSatisfied -> (KeepTProcess(timerCount, call(pow, 2, timerCount)); (DBMTest() [] ResetProcess(timerCount)))");
            sb.AppendLine("\t\t\t\t\t }");
            sb.AppendLine("\t\t\t\t\t else ");
            sb.AppendLine("\t\t\t\t\t {");
            // This branch gives dbm, timers, timerCount and timerID the same values as their
            // declarations before restarting.
            sb.AppendLine("\t\t\t\t\t \tConstraintNotSatisfied{dbm = new DBM(Ceiling); timers = new Set(); timerCount =0; timerID = 1;} -> DBMTest()");
            sb.AppendLine("\t\t\t\t\t }");
            sb.AppendLine("\t\t\t\t)");
            sb.AppendLine("\t\t\t);");
            sb.AppendLine("");
            sb.AppendLine("OneCycle = (AddCProcess(timerCount); OneCycle)");
            sb.AppendLine("\t\t[] (Clone{dbm.Clone()} -> OneCycle)");
            sb.AppendLine("\t\t[] Skip;");
            sb.AppendLine("\t\t\t");
            // With size 0 there is no timer to reset, so control returns directly to DBMTest.
            sb.AppendLine("ResetProcess(size) = ifa(size > 0) { ");
            sb.AppendLine("\t\t\t\t\t \t[]t:{0..size-1}@ResetTimer{dbm.ResetTimer(timers.Get(t))} -> DBMTest()");
            sb.AppendLine("\t\t\t\t\t } else {");
            sb.AppendLine("\t\t\t\t\t \tDBMTest()");
            sb.AppendLine("\t\t\t\t\t };");
            sb.AppendLine("\t\t\t");
            sb.AppendLine("KeepTProcess(size, powset) =  ifa(size > 0) ");
            sb.AppendLine("\t\t\t\t\t \t\t  {");
            sb.AppendLine("\t\t\t\t\t\t \t\t\tifa(powset ==1)");
            sb.AppendLine("\t\t\t\t\t\t \t\t\t{");
            sb.AppendLine("\t\t\t\t\t\t \t\t\t\tKeepTimers.1{dbm = dbm.KeepTimers(timers.GetSubsetByIndex(1)); timerCount = timers.Count()} -> Skip");
            sb.AppendLine("\t\t\t\t\t\t \t\t\t}");
            sb.AppendLine("\t\t\t\t\t\t \t        else");
            sb.AppendLine("\t\t\t\t\t\t \t\t\t{");
            // Subset indices run from 1 to powset-1, leaving out index 0. With two timers powset
            // is 4, giving three choices, each of which replaces dbm with the KeepTimers result
            // and rereads timerCount.
            sb.AppendLine("\t\t\t\t\t \t\t\t\t\t[] t:{1..powset-1}@KeepTimers.t{dbm = dbm.KeepTimers(timers.GetSubsetByIndex(t)); timerCount = timers.Count()} -> Skip");
            sb.AppendLine("\t\t\t\t\t\t \t\t\t}");
            sb.AppendLine("\t\t\t\t\t \t\t  };\t\t\t\t\t");
            sb.AppendLine("");
            sb.AppendLine("AddCProcess(size) = ifa(size > 0) {");
            // Offers one branch per timer index, operator code 0..2 and value 0..Ceiling. With two
            // timers and Ceiling 3 that gives 2*3*4=24 alternatives.
            sb.AppendLine("\t\t\t\t\t\t([] t:{0..size-1}@ ([]op:{0..2}@ ([]value:{0..Ceiling}@ AddConstraint.t.op.value{dbm.AddConstraint(timers.Get(t), op, value);} -> Skip )))");
            sb.AppendLine("\t\t\t\t\t};\t ");
            sb.AppendLine("");
            sb.AppendLine("");
            // The checks ask whether DBMTest is deadlock-free and whether a state with timerID
            // equal to 0 is reachable.
            sb.AppendLine("#assert DBMTest deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("#define goal timerID == 0;");
            sb.AppendLine("#assert DBMTest reaches goal;");

    
            return sb.ToString();
        }
    }
}
