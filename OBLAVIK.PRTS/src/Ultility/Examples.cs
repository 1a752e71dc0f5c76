/*
 * Builds the text of sample models in the PRTS language and returns it as one string, which a
 * Specification can parse like any model typed by a user. Each method fills a fresh StringBuilder
 * line by line, so calls share no state. Two methods return fixed texts. The other two splice
 * their arguments into #define lines, and the CSMA/CD method also uses loops to generate process
 * branches and a guard, so its text grows with its arguments.
 */
using System.Text;

namespace OBLAVIK.PRTS.Ultility
{
    /// <summary>
    /// The example models of the module's menu that no other part holds (the others are part
    /// 003's, 005's and 009's).
    /// </summary>
    public static class Examples
    {
        /// <summary>
        /// Fixed text. The condition unsafe is declared with #define before the reaches assertion
        /// names it; Specification.Link throws a ParsingException when a condition named by an
        /// assertion has no #define.
        /// </summary>
        public static string LoadRailwayCrosing()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("// Railway crossing: the train signals its approach and reaches the crossing 3 to 5 time");
            sb.AppendLine("// units later; the controller lowers the gate within 1 time unit of the approach, and the");
            sb.AppendLine("// gate is down within 1 more. When the train has left, the gate goes up again.");
            sb.AppendLine("var gate = 0; // 1 while the gate is down");
            sb.AppendLine("var crossing = 0; // 1 while the train is in the crossing");
            sb.AppendLine("");
            sb.AppendLine("Train = appr -> Wait[3]; ((enter{crossing = 1} -> Wait[1]; leave{crossing = 0} -> Train) within[2]);");
            sb.AppendLine("Controller = appr -> ((lower -> ((down{gate = 1} -> Skip) within[1])) within[1]); (leave -> ((up{gate = 0} -> Controller) within[1]));");
            sb.AppendLine("System = Train || Controller;");
            sb.AppendLine("");
            sb.AppendLine("#define unsafe crossing == 1 && gate == 0;");
            sb.AppendLine("#assert System deadlockfree;");
            sb.AppendLine("#assert System reaches unsafe;");
            sb.AppendLine("#assert System |= [](appr -> <>down);");
            return sb.ToString();
        }

        /// <summary>
        /// Fixed text. LRI is a #define constant, so the timeout, the within bound of Rate and the
        /// timed refinement all change together when that one line is edited.
        /// </summary>
        public static string LoadTimedPaceMaker()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("// A pacemaker in inhibited mode: when the heart has not beaten for LRI time units since the");
            sb.AppendLine("// last beat or pace, the pacemaker paces at once; a beat sensed earlier starts the interval");
            sb.AppendLine("// again. The heart beats at any time, or not at all.");
            sb.AppendLine("#define LRI 10; // lower rate interval");
            sb.AppendLine("");
            sb.AppendLine("Heart = beat -> Heart [] pace -> Heart;");
            sb.AppendLine("PaceMaker = (beat -> PaceMaker) timeout[LRI] (pace ->> PaceMaker);");
            sb.AppendLine("System = Heart || PaceMaker;");
            sb.AppendLine("");
            sb.AppendLine("// the heart is stimulated at least every LRI time units");
            sb.AppendLine("Rate = (beat -> Rate [] pace -> Rate) within[LRI];");
            sb.AppendLine("");
            sb.AppendLine("#assert System deadlockfree;");
            sb.AppendLine("#assert System refines<T> Rate;");
            sb.AppendLine("#assert System |= []<> pace;");
            return sb.ToString();
        }

        /// <summary>
        /// money is spliced into the text unchanged. For example, 3 gives "#define N 3;", the start
        /// value money = 3, and rich holds at money == 6. With 0, money starts at 0, so only the
        /// done branch's guard holds.
        /// </summary>
        public static string LoadGamblerProblem(int money)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("// Gambler's ruin: the gambler starts with N coins and bets one coin a round, which she wins");
            sb.AppendLine("// with probability 0.4, until she is broke or has 2N coins; she may also stop playing.");
            sb.AppendLine("#define N " + money + ";");
            sb.AppendLine("var money = N;");
            sb.AppendLine("");
            sb.AppendLine("Gambler = [money > 0 && money < 2 * N] (pcase {");
            sb.AppendLine("              [0.4] : win{money = money + 1} -> Gambler");
            sb.AppendLine("              default : lose{money = money - 1} -> Gambler");
            sb.AppendLine("          } [] quit -> Skip)");
            sb.AppendLine("          [] [money == 0 || money == 2 * N] done -> Skip;");
            sb.AppendLine("");
            sb.AppendLine("#define rich money == 2 * N;");
            sb.AppendLine("#define broke money == 0;");
            sb.AppendLine("#assert Gambler deadlockfree;");
            sb.AppendLine("#assert Gambler reaches rich with pmax;");
            sb.AppendLine("#assert Gambler reaches rich with pmin;");
            sb.AppendLine("#assert Gambler reaches broke with prob;");
            sb.AppendLine("#assert Gambler |= <> rich with pmax;");
            return sb.ToString();
        }

        /// <summary>
        /// stations becomes N and backoff becomes K. The generated Backoff and Resolve processes
        /// use the literal numbers from the loops, not the constants, so the text has to be
        /// regenerated for every pair of arguments.
        /// </summary>
        public static string LoadProbabilityModelCSMACD(int stations, int backoff)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("// Probabilistic CSMA/CD, in rounds: the N stations that still have a message send it at");
            sb.AppendLine("// once and collide; each of them then backs off for one of K slots, each with the same");
            sb.AppendLine("// probability, and the station with the only shortest backoff sends its message. When the");
            sb.AppendLine("// shortest backoff is not unique, they collide again. A last station sends alone.");
            sb.AppendLine("#define N " + stations + "; // stations");
            sb.AppendLine("#define K " + backoff + "; // backoff slots");
            sb.AppendLine("#define MAX 3; // collisions counted up to MAX");
            sb.AppendLine("var delivered = 0;");
            sb.AppendLine("var collisions = 0;");
            sb.AppendLine("var b[N]; // the backoff of each station still sending");
            sb.AppendLine("");
            sb.AppendLine("Round = if (delivered == N) { finished -> Skip }");
            sb.AppendLine("        else if (delivered == N - 1) { send{delivered = delivered + 1} -> Round }");
            sb.AppendLine("        else { collide{if (collisions < MAX) {collisions = collisions + 1;}} -> Backoff(0) };");
            sb.Append("Backoff(i) = if (i < N - delivered) { pcase {");
            // Emits one pcase branch per backoff slot, each with weight [1], so the slots get
            // equal shares. With backoff 3 there are three branches, each with probability 1/3,
            // that set b[i] to 0, 1 or 2.
            for (int k = 0; k < backoff; k++)
            {
                sb.Append(" [1] : pick.i." + k + "{b[i] = " + k + "} -> Backoff(i + 1)");
            }
            sb.AppendLine(" } } else { Resolve };");
            // station i has the only shortest backoff among the first N - delivered stations
            StringBuilder unique = new StringBuilder();
            // Builds one disjunct per station. Disjunct i holds when station i is still sending
            // and its backoff is strictly below that of every other sending station.
            for (int i = 0; i < stations; i++)
            {
                // " || " goes only before the second and later disjuncts, so the expression never
                // starts with an operator.
                unique.Append(i > 0 ? " || " : "").Append("(" + i + " < N - delivered");
                for (int j = 0; j < stations; j++)
                {
                    if (j != i)
                    {
                        // Station j does not block station i when j is no longer sending (j >= N -
                        // delivered) or when b[i] < b[j]. Because the comparison is strict, equal
                        // backoffs make every disjunct false. For 2 stations, disjunct 0 reads (0
                        // < N - delivered && (1 >= N - delivered || b[0] < b[1])). The guard has
                        // about stations squared terms.
                        unique.Append(" && (" + j + " >= N - delivered || b[" + i + "] < b[" + j + "])");
                    }
                }
                unique.Append(")");
            }
            // When the guard holds, exactly one station sends and delivered grows by one.
            // Otherwise Resolve goes straight back to Round, which starts another collision.
            sb.AppendLine("Resolve = if (" + unique + ") { send{delivered = delivered + 1} -> Round } else { Round };");
            sb.AppendLine("CSMACD = Round;");
            sb.AppendLine("");
            sb.AppendLine("#define allSent delivered == N;");
            sb.AppendLine("#define manyCollisions collisions == MAX;");
            sb.AppendLine("#assert CSMACD deadlockfree;");
            sb.AppendLine("#assert CSMACD reaches allSent with pmin;");
            sb.AppendLine("#assert CSMACD reaches manyCollisions with prob;");
            return sb.ToString();
        }
    }
}
