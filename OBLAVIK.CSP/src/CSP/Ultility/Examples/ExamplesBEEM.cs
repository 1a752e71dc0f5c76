/*
 * Builds the text of three model-checking examples as strings and returns them, one static method
 * per example. Each method appends lines to a StringBuilder in a fixed order: a citation block,
 * defines, shared variables, then the processes, then the assertions. The integer arguments change
 * the output in two ways. Some are spliced in as numbers, and some pick which lines are emitted at
 * all. The methods share no state, so they can be called in any order.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;


namespace OBLAVIK.CSP.Ultility.Examples
{
    public partial class ExamplesBEEM
    {
        /// <summary>
        /// Returns the telephony model for n users. forward and back are checked only against 1, so
        /// 1 turns call forwarding or ringback on and any other value leaves it off. The emitted
        /// guards always match the arrays they read, because the same condition controls both the
        /// array declaration and every line that reads it.
        /// </summary>
        public static string Telephony(int n, int forward, int back)
        {
            // Each AppendLine adds one model line. Order matters because the model text declares
            // the arrays before the process definitions that index them.
            StringBuilder sBuilder = new StringBuilder();
            // A block comment holding a citation, copied unchanged into the model text. It has no
            // effect on the generated model.
            sBuilder.AppendLine("/****************************************************************************************************");
            sBuilder.AppendLine("@inproceedings{380935,");
            sBuilder.AppendLine(" author = {Muffy Calder and Alice Miller},");
            sBuilder.AppendLine(" title = {Using SPIN for feature interaction analysis a case study},");
            sBuilder.AppendLine(" booktitle = {Proceedings of the 8th international SPIN workshop on Model checking of software},");
            sBuilder.AppendLine(" year = {2001},");
            sBuilder.AppendLine(" isbn = {3-540-42124-6},");
            sBuilder.AppendLine(" pages = {143--162},");
            sBuilder.AppendLine(" location = {Toronto, Ontario, Canada},");
            sBuilder.AppendLine(" publisher = {Springer-Verlag New York, Inc.},");
            sBuilder.AppendLine(" }");
            sBuilder.AppendLine("****************************************************************************************************/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//N, FORWARD, BACK");
            // Only N becomes a live define. FORWARD and BACK are written as commented-out lines,
            // so the model sees their effect only through the C# branches that choose which lines
            // to emit.
            sBuilder.AppendLine("#define N " + n + ";");
            sBuilder.AppendLine("//#define FORWARD " + forward + ";");
            sBuilder.AppendLine("//#define BACK " + back + ";");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("#define ON 1;");
            sBuilder.AppendLine("#define OFF 0;");
            // NULL is the sentinel for an empty slot in chnl, partner and record. Its value, 255,
            // lies above every user index 0..N and every encoded channel value, which is at most
            // N-1+20.
            sBuilder.AppendLine("#define NULL 255;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");

            // chnl[j] encodes a connection as partnerIndex + 20*bit, or NULL when unused.
            // partner[j] holds the number j is dealing with. Both start NULL for all N users.
            sBuilder.AppendLine("var chnl= [NULL(N)];");
            sBuilder.AppendLine("var partner = [NULL(N)];");
            sBuilder.AppendLine("");

            if (forward == 1)
            {
                // Emitted only when forward == 1. Going by the emitted comment below, entry j
                // holds j+1 and the last entry holds NULL. For N=3 that gives [1,2,NULL]: user 0
                // forwards to 1, user 1 forwards to 2, and user 2 does not forward.
                sBuilder.AppendLine("var call_forward_busy = [1..N-1,NULL];");
            }
            sBuilder.AppendLine("//ifelse(FORWARD,1,`byte call_forward_busy[N] = {myloop(x,0,eval(N-2), `eval(x+1)', `,'), NULL};',`')");
            sBuilder.AppendLine("//FORWARD == 1, call_forward_busy = [1..N-1,255]");
            sBuilder.AppendLine("//FORWARD != 1, null");

            sBuilder.AppendLine("");
            if (back == 1)
            {
                // One slot per user, filled by the calling branches with the index of the last
                // caller and read by Ringback. It is only declared when back == 1.
                sBuilder.AppendLine("var record = [NULL(N)];");
            }
            sBuilder.AppendLine("//ifelse(BACK,1,`byte record[N] = {myloop(x,0,decr(N), `NULL', `,')};',`')");
            sBuilder.AppendLine("//Back ==1, record = [255(N)];");
            sBuilder.AppendLine("//BACK != 1, null");

            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*------------------------------------------------------------------------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            // Interleaves one User process per index 0..N-1. The users never synchronise on
            // events; they interact only through the shared arrays.
            sBuilder.AppendLine("Telephony() = (|||i:{0..N-1} @ User(i));");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*------------------------------------------------------------------------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("var dev = [ON(N)];");
            sBuilder.AppendLine("var mbit = 0;");
            sBuilder.AppendLine("");
            
            // Set to 1 by the talert.i.0 and oalert.i.0 branches, and read by the reachability
            // assertion near the end.
            sBuilder.AppendLine("hvar errorstate_flag = [0(N)];");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("User(i) = Idle(i) ; ");
            sBuilder.AppendLine("");
            // Going off-hook stores the user's own index with bit 0 in its channel. For i=2,
            // chnl[2] = 2+0*20 = 2, which marks the line as taken while dialing.
            sBuilder.AppendLine("Idle(i) = [ chnl[i] == NULL ]idle.i.0{ dev[i] = OFF; chnl[i] = ((i)+(0)*20)} -> Dialing(i) []");
            // A non-NULL channel while idle means someone has rung this user. chnl[i]%20 recovers
            // the caller's index; for chnl[3] = 2 the partner becomes 2.
            sBuilder.AppendLine("\t\t  [ chnl[i] != NULL ]idle.i.1{ partner[i] = ((chnl[i])%20) } -> QI(i);\t\t ");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Dialing(i) = (dialing.i.0{ dev[i] = ON; chnl[i] = NULL } -> Idle(i)) []");

            // Emits one dial choice per user. The quoted "i" stays the model's process parameter,
            // while the C# loop variable becomes the label and the target. For n=3 this gives
            // dialing.i.1..3 with partner 0, 1 and 2.
            for (int i = 0; i < n; i++)
            {
                sBuilder.AppendLine("\t\t\t dialing.i." + (i+1) + "{ partner[i] = " + i + " } -> Calling(i) []");
            }

            // The extra choice dials number N, which is outside the user range 0..N-1. Calling
            // routes it to Unobtainable, or to Ringback when back is on. The ';' closes the choice
            // list that the loop leaves open with '[]'.
            sBuilder.AppendLine("\t\t\t dialing.i." + (n+1) + "{ partner[i] = " + (n) + " } -> Calling(i);");

            sBuilder.AppendLine("//forloop(x,0,N, ` dialing -> calling { effect partner[$1] = x; }, ')");
            sBuilder.AppendLine("\t\t\t ");
            // Dialing oneself always yields Busy.
            sBuilder.AppendLine("Calling(i) = [ partner[i] == i ]calling.i.0 -> Busy(i) []");
            sBuilder.AppendLine("\t\t\t [ partner[i] == N ]calling.i.1 -> Unobtainable(i) []");
            
            if (back == 1)
            {
                // Uses the same guard as calling.i.1, so dialing N becomes a nondeterministic
                // choice between Unobtainable and Ringback.
                sBuilder.AppendLine("\t\t\t [ partner[i] == N ]calling.i.2 -> Ringback(i) [] \t\t//the only way to fire Ringback(i)");
            }
            
            // This guard and the branch emitted after it handle a busy target, meaning its chnl is
            // not NULL. With forwarding on, the guard also requires that the target has no forward
            // entry, so busy targets that do forward are left to calling.i.4.
            if (forward != 1)
            {
                sBuilder.AppendLine("\t\t\t [ (partner[i] != i && partner[i] != N && chnl[partner[i]] != NULL) ] ");
            }
            else
            {
                sBuilder.AppendLine("\t\t\t [ (partner[i] != i && partner[i] != N && chnl[partner[i]] != NULL && call_forward_busy[partner[i]] == NULL) ]");
            }
            
            if (back == 1)
            {
                // Before returning Busy, the caller's index is stored in the target's record slot
                // so that the target can later ring back.
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.3{ record[partner[i]] = i } -> Busy(i) []\t\t");
            }
            else 
            {
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.3 -> Busy(i) []\t\t");
            }
            
            if (forward == 1)
            {
                // A busy target that has a forward entry replaces partner[i] with that entry and
                // re-enters Calling. With N=3 and user 0 busy, the call moves to 1; if 1 is busy
                // it moves to 2; and since 2's entry is NULL, a busy 2 ends in Busy.
                sBuilder.AppendLine(" \t\t\t [ partner[i] != i && partner[i] != N && chnl[partner[i]] != NULL && call_forward_busy[partner[i]] != NULL ]");
                if (back == 1)
                {
                    sBuilder.AppendLine("\t\t\t \t\tcalling.i.4{ record[partner[i]] = i ; partner[i] = call_forward_busy[partner[i]] } -> Calling(i) []\t\t\t ");
                }
                else
                {
                    sBuilder.AppendLine("\t\t\t \t\tcalling.i.4{ partner[i] = call_forward_busy[partner[i]] } -> Calling(i) []\t\t\t ");
                }
            }
            // A free target gets cross-linked channels with bit 0, meaning ringing. For i=2 and
            // partner 0, chnl[0] = 2 and chnl[2] = 0, and the caller moves to Oalert.
            sBuilder.AppendLine("\t\t\t [ partner[i] != i && partner[i] != N && chnl[partner[i]] == NULL ]");
            if (back == 1)
            {
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.5{ record[partner[i]] = i ; chnl[partner[i]] = ((i)+(0)*20); chnl[i] = ((partner[i])+(0)*20) } -> Oalert(i);");
            }
            else
            {
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.5{ chnl[partner[i]] = ((i)+(0)*20); chnl[i] = ((partner[i])+(0)*20) } -> Oalert(i);");
            }
            sBuilder.AppendLine("");

            // Busy and Unobtainable both release the line and put the device back ON, so the user
            // starts over from Idle.
            sBuilder.AppendLine("Busy(i) = busy.i{ chnl[i] = NULL; partner[i] = NULL; dev[i] = ON } -> Idle(i);");
            sBuilder.AppendLine("");

            // The callee checks that the caller's channel still points back to itself. If it does
            // not, the caller has already gone, so the callee clears partner and goes idle.
            sBuilder.AppendLine("QI(i) = [ ((chnl[partner[i]])%20) == i ]qi.i.0 -> Talert(i) []");
            sBuilder.AppendLine("\t\t[ ((chnl[partner[i]])%20) != i ]qi.i.1{ partner[i] = NULL } -> Idle(i);");
            sBuilder.AppendLine("");
            // The error branch fires when the device is not ON or the own channel is NULL while
            // alerting. It sets the flag and ends with Skip. The other two branches repeat QI's
            // check to either pick up or give up.
            sBuilder.AppendLine("Talert(i) = [ dev[i] != ON || chnl[i] == NULL ]talert.i.0{ errorstate_flag[i] = 1 } -> Skip []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[partner[i]])%20) == i ]talert.i.1 -> Tpickup(i) []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[partner[i]])%20) != i ]talert.i.2 -> Idle(i);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Unobtainable(i) = unobtainable.i{ chnl[i] = NULL; partner[i] = NULL; dev[i] = ON } -> Idle(i);");
            sBuilder.AppendLine("");
            // chnl[i]%20 must equal partner[i], or the error flag is set. Otherwise chnl[i]/20
            // picks the outcome: bit 1 (answered) leads to Oconnected and bit 0 (still ringing)
            // leads to Oringout.
            sBuilder.AppendLine("Oalert(i) = [ ((chnl[i])%20) != partner[i] ]oalert.i.0{ errorstate_flag[i] = 1 } -> Skip []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[i])%20) == partner[i] && ((chnl[i])/20) == 1 ]oalert.i.1 -> Oconnected(i) []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[i])%20) == partner[i] && ((chnl[i])/20) == 0 ]oalert.i.2 -> Oringout(i);");
            sBuilder.AppendLine("");
            // The caller hangs up a connected call by clearing both channels. The callee's
            // Tconnected then sees chnl[i]/20 == 0 and returns to Idle.
            sBuilder.AppendLine("Oconnected(i) = oconnected.i{ dev[i] = ON; chnl[i] = NULL; chnl[partner[i]] = NULL } -> Idle(i);");

            sBuilder.AppendLine("");
            // partner[i]%20 + 0*20 leaves a valid index unchanged, so partner keeps its value
            // while the channel is cleared.
            sBuilder.AppendLine("Oringout(i) = oringout.i{ dev[i] = ON; chnl[i] = NULL; partner[i] = (((partner[i])%20)+(0)*20) } -> Idle(i);");

            sBuilder.AppendLine("");
            // Picking up sets bit 1 on both channels. For i=3 and partner 2, chnl[2] = 3+20 = 23
            // and chnl[3] = 2+20 = 22. Then 23%20 = 3 still names the callee and 23/20 = 1 marks
            // the call as connected.
            sBuilder.AppendLine("Tpickup(i) = [ ((chnl[partner[i]])%20) == i && ((chnl[partner[i]])/20) == 0 ]tpickup.i.0{ dev[i] = OFF; chnl[partner[i]] = ((i)+(1)*20); chnl[i] = ((partner[i])+(1)*20) } -> Tconnected(i) []");
            // Taken when the caller's channel is NULL or points elsewhere. The callee then resets
            // itself and goes idle without connecting.
            sBuilder.AppendLine("\t\t\t [ chnl[partner[i]] == NULL || ((chnl[partner[i]])%20) != i ]tpickup.i.1{ dev[i] = ON; partner[i] = NULL; chnl[i] = NULL } -> Idle(i);");
            sBuilder.AppendLine("");
            // While the connection bit is 1 the device toggles between ON and OFF. The callee
            // leaves only when the bit reads 0, which is after the caller has hung up and set the
            // channel to NULL.
            sBuilder.AppendLine("Tconnected(i) = [ ((chnl[i])/20) == 1 && dev[i] == OFF ]tconnected.i.0{ dev[i] = ON } -> Tconnected(i) []");
            sBuilder.AppendLine("\t\t\t\t[ ((chnl[i])/20) == 1 && dev[i] == ON ]tconnected.i.1{ dev[i] = OFF } -> Tconnected(i) []");
            sBuilder.AppendLine("\t\t\t\t[ ((chnl[i])/20) == 0 ]tconnected.i.2{ partner[i] = NULL; chnl[i] = NULL; dev[i] = ON } -> Idle(i);");
            sBuilder.AppendLine(" \t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            if (back == 1)
            {
                // Ringback can either give up, or, when a caller was recorded, re-enter Calling
                // with that caller as the partner.
                sBuilder.AppendLine("Ringback(i) = ringback.i.0{ chnl[i] = NULL; partner[i] = NULL; dev[i] = ON } -> Idle(i) []");
                sBuilder.AppendLine("\t\t\t  [ record[i] != NULL ]ringback.i.1{ partner[i] = record[i] } -> Calling(i);");
            }
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*-----------------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            // Deadlock freedom is checked for the whole system. The reachability check watches
            // only user 0's error flag.
            sBuilder.AppendLine("#assert Telephony deadlockfree;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//reachability");
            sBuilder.AppendLine("//User can get into an error state.");
            sBuilder.AppendLine("#define errorstate_pro errorstate_flag[0] == 1;");
            sBuilder.AppendLine("#assert Telephony reaches errorstate_pro;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            // The goal is the constant false, so no state satisfies it. The checker must therefore
            // cover every reachable state before it can report the goal unreachable.
            sBuilder.AppendLine("#define InfeasibleGoal (false);");
            sBuilder.AppendLine("#assert Telephony() reaches InfeasibleGoal;             ");

            return sBuilder.ToString();
        }

        /// <summary>
        /// Produces the same model text as Telephony, apart from one line. In the callee's exit
        /// from Tconnected, dev[i] is not reset to ON.
        /// </summary>
        public static string TelephonyE(int n, int forward, int back)
        {
            StringBuilder sBuilder = new StringBuilder();
            sBuilder.AppendLine("/****************************************************************************************************");
            sBuilder.AppendLine("@inproceedings{380935,");
            sBuilder.AppendLine(" author = {Muffy Calder and Alice Miller},");
            sBuilder.AppendLine(" title = {Using SPIN for feature interaction analysis a case study},");
            sBuilder.AppendLine(" booktitle = {Proceedings of the 8th international SPIN workshop on Model checking of software},");
            sBuilder.AppendLine(" year = {2001},");
            sBuilder.AppendLine(" isbn = {3-540-42124-6},");
            sBuilder.AppendLine(" pages = {143--162},");
            sBuilder.AppendLine(" location = {Toronto, Ontario, Canada},");
            sBuilder.AppendLine(" publisher = {Springer-Verlag New York, Inc.},");
            sBuilder.AppendLine(" }");
            sBuilder.AppendLine("****************************************************************************************************/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//N, FORWARD, BACK");
            // As in Telephony, only N is live here; FORWARD and BACK appear only as commented
            // lines.
            sBuilder.AppendLine("#define N " + n + ";");
            sBuilder.AppendLine("//#define FORWARD " + forward + ";");
            sBuilder.AppendLine("//#define BACK " + back + ";");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("#define ON 1;");
            sBuilder.AppendLine("#define OFF 0;");
            sBuilder.AppendLine("#define NULL 255;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");

            sBuilder.AppendLine("var chnl= [NULL(N)];");
            sBuilder.AppendLine("var partner = [NULL(N)];");
            sBuilder.AppendLine("");

            if (forward == 1)
            {
                sBuilder.AppendLine("var call_forward_busy = [1..N-1,NULL];");
            }
            sBuilder.AppendLine("//ifelse(FORWARD,1,`byte call_forward_busy[N] = {myloop(x,0,eval(N-2), `eval(x+1)', `,'), NULL};',`')");
            sBuilder.AppendLine("//FORWARD == 1, call_forward_busy = [1..N-1,255]");
            sBuilder.AppendLine("//FORWARD != 1, null");

            sBuilder.AppendLine("");
            if (back == 1)
            {
                sBuilder.AppendLine("var record = [NULL(N)];");
            }
            sBuilder.AppendLine("//ifelse(BACK,1,`byte record[N] = {myloop(x,0,decr(N), `NULL', `,')};',`')");
            sBuilder.AppendLine("//Back ==1, record = [255(N)];");
            sBuilder.AppendLine("//BACK != 1, null");

            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*------------------------------------------------------------------------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Telephony() = (|||i:{0..N-1} @ User(i));");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*------------------------------------------------------------------------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("var dev = [ON(N)];");
            sBuilder.AppendLine("var mbit = 0;");
            sBuilder.AppendLine("");

            sBuilder.AppendLine("hvar errorstate_flag = [0(N)];");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("User(i) = Idle(i) ; ");
            sBuilder.AppendLine("");
            // Same encoding as Telephony: chnl = partnerIndex + 20*bit, with bit 0 for ringing and
            // 1 for connected.
            sBuilder.AppendLine("Idle(i) = [ chnl[i] == NULL ]idle.i.0{ dev[i] = OFF; chnl[i] = ((i)+(0)*20)} -> Dialing(i) []");
            sBuilder.AppendLine("\t\t  [ chnl[i] != NULL ]idle.i.1{ partner[i] = ((chnl[i])%20) } -> QI(i);\t\t ");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Dialing(i) = (dialing.i.0{ dev[i] = ON; chnl[i] = NULL } -> Idle(i)) []");

            for (int i = 0; i < n; i++)
            {
                sBuilder.AppendLine("\t\t\t dialing.i." + (i + 1) + "{ partner[i] = " + i + " } -> Calling(i) []");
            }

            sBuilder.AppendLine("\t\t\t dialing.i." + (n + 1) + "{ partner[i] = " + (n) + " } -> Calling(i);");

            sBuilder.AppendLine("//forloop(x,0,N, ` dialing -> calling { effect partner[$1] = x; }, ')");
            sBuilder.AppendLine("\t\t\t ");
            sBuilder.AppendLine("Calling(i) = [ partner[i] == i ]calling.i.0 -> Busy(i) []");
            sBuilder.AppendLine("\t\t\t [ partner[i] == N ]calling.i.1 -> Unobtainable(i) []");

            // The Ringback alternative and the record writes below are emitted only when back ==
            // 1, and the forwarding guards only when forward == 1.
            if (back == 1)
            {
                sBuilder.AppendLine("\t\t\t [ partner[i] == N ]calling.i.2 -> Ringback(i) [] \t\t//the only way to fire Ringback(i)");
            }

            if (forward != 1)
            {
                sBuilder.AppendLine("\t\t\t [ (partner[i] != i && partner[i] != N && chnl[partner[i]] != NULL) ] ");
            }
            else
            {
                sBuilder.AppendLine("\t\t\t [ (partner[i] != i && partner[i] != N && chnl[partner[i]] != NULL && call_forward_busy[partner[i]] == NULL) ]");
            }

            if (back == 1)
            {
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.3{ record[partner[i]] = i } -> Busy(i) []\t\t");
            }
            else
            {
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.3 -> Busy(i) []\t\t");
            }

            if (forward == 1)
            {
                sBuilder.AppendLine(" \t\t\t [ partner[i] != i && partner[i] != N && chnl[partner[i]] != NULL && call_forward_busy[partner[i]] != NULL ]");
                if (back == 1)
                {
                    sBuilder.AppendLine("\t\t\t \t\tcalling.i.4{ record[partner[i]] = i ; partner[i] = call_forward_busy[partner[i]] } -> Calling(i) []\t\t\t ");
                }
                else
                {
                    sBuilder.AppendLine("\t\t\t \t\tcalling.i.4{ partner[i] = call_forward_busy[partner[i]] } -> Calling(i) []\t\t\t ");
                }
            }
            sBuilder.AppendLine("\t\t\t [ partner[i] != i && partner[i] != N && chnl[partner[i]] == NULL ]");
            if (back == 1)
            {
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.5{ record[partner[i]] = i ; chnl[partner[i]] = ((i)+(0)*20); chnl[i] = ((partner[i])+(0)*20) } -> Oalert(i);");
            }
            else
            {
                sBuilder.AppendLine("\t\t\t \t\tcalling.i.5{ chnl[partner[i]] = ((i)+(0)*20); chnl[i] = ((partner[i])+(0)*20) } -> Oalert(i);");
            }
            sBuilder.AppendLine("");

            sBuilder.AppendLine("Busy(i) = busy.i{ chnl[i] = NULL; partner[i] = NULL; dev[i] = ON } -> Idle(i);");
            sBuilder.AppendLine("");

            sBuilder.AppendLine("QI(i) = [ ((chnl[partner[i]])%20) == i ]qi.i.0 -> Talert(i) []");
            sBuilder.AppendLine("\t\t[ ((chnl[partner[i]])%20) != i ]qi.i.1{ partner[i] = NULL } -> Idle(i);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Talert(i) = [ dev[i] != ON || chnl[i] == NULL ]talert.i.0{ errorstate_flag[i] = 1 } -> Skip []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[partner[i]])%20) == i ]talert.i.1 -> Tpickup(i) []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[partner[i]])%20) != i ]talert.i.2 -> Idle(i);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Unobtainable(i) = unobtainable.i{ chnl[i] = NULL; partner[i] = NULL; dev[i] = ON } -> Idle(i);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Oalert(i) = [ ((chnl[i])%20) != partner[i] ]oalert.i.0{ errorstate_flag[i] = 1 } -> Skip []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[i])%20) == partner[i] && ((chnl[i])/20) == 1 ]oalert.i.1 -> Oconnected(i) []");
            sBuilder.AppendLine("\t\t\t[ ((chnl[i])%20) == partner[i] && ((chnl[i])/20) == 0 ]oalert.i.2 -> Oringout(i);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Oconnected(i) = oconnected.i{ dev[i] = ON; chnl[i] = NULL; chnl[partner[i]] = NULL } -> Idle(i);");

            sBuilder.AppendLine("");
            sBuilder.AppendLine("Oringout(i) = oringout.i{ dev[i] = ON; chnl[i] = NULL; partner[i] = (((partner[i])%20)+(0)*20) } -> Idle(i);");

            sBuilder.AppendLine("");
            // The callee answering sets bit 1 on both channels, exactly as in Telephony.
            sBuilder.AppendLine("Tpickup(i) = [ ((chnl[partner[i]])%20) == i && ((chnl[partner[i]])/20) == 0 ]tpickup.i.0{ dev[i] = OFF; chnl[partner[i]] = ((i)+(1)*20); chnl[i] = ((partner[i])+(1)*20) } -> Tconnected(i) []");
            sBuilder.AppendLine("\t\t\t [ chnl[partner[i]] == NULL || ((chnl[partner[i]])%20) != i ]tpickup.i.1{ dev[i] = ON; partner[i] = NULL; chnl[i] = NULL } -> Idle(i);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Tconnected(i) = [ ((chnl[i])/20) == 1 && dev[i] == OFF ]tconnected.i.0{ dev[i] = ON } -> Tconnected(i) []");
            sBuilder.AppendLine("\t\t\t\t[ ((chnl[i])/20) == 1 && dev[i] == ON ]tconnected.i.1{ dev[i] = OFF } -> Tconnected(i) []");
            // dev[i] keeps whatever value the toggling left it at. If it is OFF, a later incoming
            // call reaches Talert with dev[i] != ON, so talert.i.0 is enabled and sets the error
            // flag.
            sBuilder.AppendLine("\t\t\t\t[ ((chnl[i])/20) == 0 ]tconnected.i.2{ partner[i] = NULL; chnl[i] = NULL } -> Idle(i);");
            sBuilder.AppendLine(" \t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            if (back == 1)
            {
                sBuilder.AppendLine("Ringback(i) = ringback.i.0{ chnl[i] = NULL; partner[i] = NULL; dev[i] = ON } -> Idle(i) []");
                sBuilder.AppendLine("\t\t\t  [ record[i] != NULL ]ringback.i.1{ partner[i] = record[i] } -> Calling(i);");
            }
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*-----------------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            // The assertions are the same as in Telephony: deadlock freedom, reachability of user
            // 0's error flag, and a false goal.
            sBuilder.AppendLine("#assert Telephony deadlockfree;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//reachability");
            sBuilder.AppendLine("//User can get into an error state.");
            sBuilder.AppendLine("#define errorstate_pro errorstate_flag[0] == 1;");
            sBuilder.AppendLine("#assert Telephony reaches errorstate_pro;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("#define InfeasibleGoal (false);");
            sBuilder.AppendLine("#assert Telephony() reaches InfeasibleGoal;             ");

            return sBuilder.ToString();
        }
      
        /// <summary>
        /// Returns the train-gate model. n becomes N, and the model runs trains 0..N-2, so there
        /// are N-1 trains. error picks the StarT timing: 0 gives x &gt;= 7 and any other value
        /// gives x &gt;= 5.
        /// </summary>
        public static string Traingate(int n, int error)
        {
            StringBuilder sBuilder = new StringBuilder();
            sBuilder.AppendLine("/********************************************************************************************************************");
            sBuilder.AppendLine("@inproceedings{681364,");
            sBuilder.AppendLine(" author = {Wang Yi and Paul Pettersson and Mats Daniels},");
            sBuilder.AppendLine(" title = {Automatic verification of real-time communicating systems by constraint-solving},");
            sBuilder.AppendLine(" booktitle = {Proceedings of the 7th IFIP WG6.1 International Conference on Formal Description Techniques VII},");
            sBuilder.AppendLine(" year = {1995},");
            sBuilder.AppendLine(" isbn = {0-412-64450-9},");
            sBuilder.AppendLine(" pages = {243--258},");
            sBuilder.AppendLine(" publisher = {Chapman & Hall, Ltd.},");
            sBuilder.AppendLine(" }");
            sBuilder.AppendLine("********************************************************************************************************************/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//N, ERROR");
            sBuilder.AppendLine("#define N " + n + ";");
            sBuilder.AppendLine("//#define ERROR " + error + ";");
            sBuilder.AppendLine("");
            // One clock bound per train, N-1 entries in total. Each train rewrites its own entry
            // on every move.
            sBuilder.AppendLine("var max_x = [0(N-1)];");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("var x = 0;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//var e[N];");
            // A shared variable that carries a train index between the trains and the queue.
            // Trains write their index before appr and leave, add stores e, and hd loads the queue
            // head into e.
            sBuilder.AppendLine("var e;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            // All channels are declared with capacity 0, so each send pairs with a receive as a
            // single synchronised step.
            sBuilder.AppendLine("channel appr 0;");
            sBuilder.AppendLine("channel stop 0;");
            sBuilder.AppendLine("channel go 0;");
            sBuilder.AppendLine("channel leave 0;");
            sBuilder.AppendLine("channel is_empty 0;");
            sBuilder.AppendLine("channel notempty 0;");
            sBuilder.AppendLine("channel hd 0;");
            sBuilder.AppendLine("channel add 0;");
            sBuilder.AppendLine("channel rem 0;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*----------------------------------------------Clock----------------------------------------------------------*/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            // The guard requires x to be within every train's bound. For n=3 it reads "[ x <=
            // max_x[0] && x <= max_x[1] ]", and tick may advance x only while all bounds hold.
            sBuilder.Append("Clock() = ");
            for (int i = 0; i < n - 1; i++)
            {
                if (i == 0)
                    sBuilder.Append("[ x <= max_x[" + i + "]");
                else
                    sBuilder.Append(" && x <= max_x[" + i + "]");
            }
            sBuilder.AppendLine(" ]");
            sBuilder.AppendLine("\t\t\ttick{ x = x + 1 } -> Clock();");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*-----------------------------------------Controller = Gate ||| INITQ-----------------------------------------------------------*/");
            sBuilder.AppendLine("");
            // The gate logic and the queue run interleaved and talk only through the channels.
            sBuilder.AppendLine("Controller() = Gate() ||| InitQ() ;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//Gate");
            sBuilder.AppendLine("Gate() = Free();");
            sBuilder.AppendLine("");
            // When the queue is not empty, the gate reads the head into e and sends go to that
            // train. When it is empty, it waits for an approach, enqueues the train and becomes
            // occupied.
            sBuilder.AppendLine("Free() = notempty?0 -> hd!0 -> go!0 -> Occ() [] is_empty?0 -> appr?0 -> add!0 -> Occ();");
            // After a train leaves (Occ on leave goes to S1), the gate removes the head of the
            // queue and becomes free.
            sBuilder.AppendLine("S1() = rem?0 -> Free();");
            sBuilder.AppendLine("S2() = add!0 -> Occ();");
            // An approach while occupied makes the gate stop the approaching train and then
            // enqueue it.
            sBuilder.AppendLine("S6() = stop!0 -> S2();");
            sBuilder.AppendLine("Occ() = appr?0 -> S6() [] leave?0 -> S1();");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//InitQ");
            // The queue holds train indices in list[0..ln-1]. index is used only as the cursor of
            // Shiftdown.
            sBuilder.AppendLine("var list[N];");
            sBuilder.AppendLine("var ln = 0;");
            sBuilder.AppendLine("var index = 0;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("InitQ() = Start();");
            sBuilder.AppendLine("");
            // rem drops the head by decrementing ln and starting the shift at index 0.
            sBuilder.AppendLine("Start() = [ ln >= 1 ]rem!0{ ln = ln - 1; index = 0 } -> Shiftdown() []");
            sBuilder.AppendLine("\t\t  [ ln == 0 ]is_empty!0 -> Start() []");
            // add appends the current e at position ln. It relies on e still holding the
            // approaching train's index.
            sBuilder.AppendLine("\t\t  ( add?0{ list[ln] = e; ln = ln + 1 } -> Start()) []");
            // hd loads the head into e. StopT's guard e == i then lets only the train at the head
            // accept go.
            sBuilder.AppendLine("\t\t  ( hd?0{e = list[0] } -> Start()) []");
            sBuilder.AppendLine(" \t\t  [ ln > 0 ]notempty!0 -> Start() ;");
            sBuilder.AppendLine("");
            // Shifts every entry down one place. For ln=1 after rem: list[0] = list[1], index
            // becomes 1, then the second branch clears list[1] and returns to Start.
            sBuilder.AppendLine("Shiftdown() = [ index < ln ]shiftdown.0{ list[index] = list[index+1]; index = index + 1 } -> Shiftdown() []");
            sBuilder.AppendLine("\t\t      [ ln == index ]shiftdown.1{ list[index] = 0; index = 0 } -> Start() ;");
            sBuilder.AppendLine("\t\t      ");
            sBuilder.AppendLine("/*------------------------------------------------------Train--------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            // One flag per train, read by the CROSS assertion.
            sBuilder.AppendLine("hvar cross_flag =[0(N-1)];");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("Train(i) = SafeT(i);");
            sBuilder.AppendLine("");
            // Writing e = i before appr lets the gate's add or stop act on this train. x is reset
            // and this train's clock bound becomes 20.
            sBuilder.AppendLine("SafeT(i) = appr!0{ e = i; x = 0; max_x[i] = 20; } -> ApprT(i);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("StopT(i) = [e == i]go?0{ x = 0; max_x[i] = 15 } -> StarT(i);\t\t\t\t");
            sBuilder.AppendLine("");
            // Leaving needs x >= 3. It resets the train's clock, raises its bound to 25 and clears
            // its cross flag.
            sBuilder.AppendLine("CrossT(i) = [x >= 3]leave!0{ e = i; x = 0; max_x[i] = 25; cross_flag[i] = 0 } -> SafeT(i);");
            sBuilder.AppendLine("");
            // A train not stopped by x = 10 goes on to cross. A stop is accepted only while x < 10
            // and e names this train.
            sBuilder.AppendLine("ApprT(i) = ([x >= 10]apprT.0.i{ x = 0; max_x[i] = 5; if(x >= 3){ cross_flag[i] = 1 } } -> CrossT(i) []");
            sBuilder.AppendLine("           ([x < 10 && e == i] stop?0{ x = 0; max_x[i] = 25 } -> StopT(i)));");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//StarT(i) = [ ERROR == 0 && x >= 7 || ERROR != 0 && x >= 5 ]starT.i{ x = 0; max_x[i] = 5; } -> CrossT(i);");
            
            // Only the value 0 gives the slower start guard (x >= 7); any other value gives x >=
            // 5.
            if (error == 0)
            {
                sBuilder.AppendLine("StarT(i) = [ x >= 7 ]starT.i{ x = 0; max_x[i] = 5; } -> CrossT(i);");
            }
            else
            {
                sBuilder.AppendLine("StarT(i) = [ x >= 5 ]starT.i{ x = 0; max_x[i] = 5; } -> CrossT(i);");
            }
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*-----------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            // The range 0..N-2 matches the N-1 entries of max_x and cross_flag.
            sBuilder.AppendLine("TrainGate() = Clock() ||| Controller() ||| (||| i:{0..N-2} @ Train(i)) ;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("/*-----------------------------------------------------------------------------------------*/");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("#assert TrainGate() deadlockfree;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//reachability");
            sBuilder.AppendLine("//Collision on the cross (train 1 and train 2)");
            // Reads flags 0 and 1, which are the first two trains.
            sBuilder.AppendLine("#define CROSS (cross_flag[0] == 1 && cross_flag[1] == 1);");
            sBuilder.AppendLine("#assert TrainGate() reaches CROSS;");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("//Response property (whenever a train approaches the bridge, it will eventually cross) for the train 1.");
            // Whenever appr.0 occurs, leave.0 must eventually follow.
            sBuilder.AppendLine("#assert TrainGate() |= [] (appr.0 -> <> leave.0);");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("#define InfeasibleGoal (false);");
            sBuilder.AppendLine("#assert TrainGate() reaches InfeasibleGoal;             ");
            // Returns the assembled model text.
            return sBuilder.ToString();
        }
    }
}
