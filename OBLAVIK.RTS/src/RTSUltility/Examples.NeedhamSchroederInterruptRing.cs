/*
 * Builds model-checker source text for three example systems and returns each as one string. Each
 * static method appends lines to a fresh StringBuilder and calls ToString at the end. One method
 * emits a Needham-Schroeder public-key model in its original or fixed form, using a flag to pick
 * between variant lines wherever the two forms differ. One emits an interrupt-controller model
 * whose counter modulus is a parameter. One emits a ring-orientation model whose belief choices,
 * process composition and properties come from loops over the node count. The methods share no
 * state, so they can be called in any order.
 */
using System;
using System.Text;

namespace OBLAVIK.RTS.RTSUltility
{
    public partial class Examples
    {
        /// <summary>
        /// Returns the model text. isCorrect true gives the fixed protocol, which adds channel cc
        /// for replies that carry the responder's identity. isCorrect false gives the original
        /// protocol, which uses only ca and cb.
        /// </summary>
        public static string LoadNeedhamSchroederProtocol(int N, bool isCorrect)
        {
            StringBuilder curString = new StringBuilder();
            // The two branches differ here only in the title line and in the fixed form's extra cc
            // declaration. The enum, the four flag variables and the opening of PIni are the same
            // text in both.
            if (isCorrect == true)
            {
                curString.AppendLine("// Fixed Version of Needham-Schroeder Public-Key Protocol");
                curString.AppendLine("");
                curString.AppendLine("//A is Alice, the initiator;");
                curString.AppendLine("//B is Bob, the responder;");
                curString.AppendLine("//I is the Intruder;");
                curString.AppendLine("//Na is the Nonce A;");
                curString.AppendLine("//Nb is the Nonce B;");
                curString.AppendLine("//gD is the generic Data;");
                curString.AppendLine("enum {A, B, I, Na, Nb, gD};");
                curString.AppendLine("");
                curString.AppendLine("//ca: type 1 messages {x1,x2}PK{x3}");
                curString.AppendLine("//cb: type 2 messages {x1}PK{x2}");
                curString.AppendLine("//cc: type 3 messages {x1,x2,x3}PK{x4}");
                curString.AppendLine("channel ca 0;");
                curString.AppendLine("channel cb 0;");
                curString.AppendLine("channel cc 0;");
                curString.AppendLine("");
                curString.AppendLine("//IniRunningAB is true iff initiator A takes part in a session of the protocol with B.");
                curString.AppendLine("var IniRunningAB = false;");
                curString.AppendLine("//IniCommitAB is true iff initiator A commits to a session with B.");
                curString.AppendLine("var IniCommitAB = false;");
                curString.AppendLine("//ResRunningAB is true iff responder B takes part in a session of the protocol with A.");
                curString.AppendLine("var ResRunningAB = false;");
                curString.AppendLine("//ResCommitAB is true iff responder B commits to a session with A.");
                curString.AppendLine("var ResCommitAB = false;");
                curString.AppendLine("");
                curString.AppendLine("//Initiator");
                curString.AppendLine("PIni(sender, receiver, nonce) =");
                curString.AppendLine("	IniRunning_AB { if (sender == A && receiver == B) { IniRunningAB = true; } } ->");
                curString.AppendLine("	");
            }
            else
            {
                curString.AppendLine("// Original Version of Needham-Schroeder Public-Key Protocol");
                curString.AppendLine("");
                curString.AppendLine("//A is Alice, the initiator;");
                curString.AppendLine("//B is Bob, the responder;");
                curString.AppendLine("//I is the Intruder;");
                curString.AppendLine("//Na is the Nonce A;");
                curString.AppendLine("//Nb is the Nonce B;");
                curString.AppendLine("//gD is the generic Data;");
                curString.AppendLine("enum {A, B, I, Na, Nb, gD};");
                curString.AppendLine("");
                curString.AppendLine("//ca: type 1 messages {x1,x2}PK{x3}");
                curString.AppendLine("//cb: type 2 messages {x1}PK{x2}");
                curString.AppendLine("channel ca 0;");
                curString.AppendLine("channel cb 0;");
                curString.AppendLine("");
                curString.AppendLine("//IniRunningAB is true iff initiator A takes part in a session of the protocol with B.");
                curString.AppendLine("var IniRunningAB = false;");
                curString.AppendLine("//IniCommitAB is true iff initiator A commits to a session with B.");
                curString.AppendLine("var IniCommitAB = false;");
                curString.AppendLine("//ResRunningAB is true iff responder B takes part in a session of the protocol with A.");
                curString.AppendLine("var ResRunningAB = false;");
                curString.AppendLine("//ResCommitAB is true iff responder B commits to a session with A.");
                curString.AppendLine("var ResCommitAB = false;");
                curString.AppendLine("");
                curString.AppendLine("//Initiator");
                curString.AppendLine("PIni(sender, receiver, nonce) =");
                curString.AppendLine("	IniRunning_AB { if (sender == A && receiver == B) { IniRunningAB = true; } } ->");
            }

            curString.AppendLine("	//sending {nonce, sender}Pk{receiver}");
            // From here the initiator body is shared. A's type 1 message is tagged with the
            // sender's own name as its first field. The responder only receives messages tagged
            // with its own name, and the initiator only receives ones tagged with its own. So
            // every message between the honest parties in this model passes through the intruder's
            // receive and send branches.
            curString.AppendLine("	ca!sender.nonce.sender.receiver ->");
            curString.AppendLine("	");
            curString.AppendLine("	//receiving {nonce, g1}Pk{sender}");
            // The fixed initiator waits on cc for a type 3 reply whose third field must equal the
            // partner it chose, so a reply naming any other identity cannot match. The original
            // initiator accepts any type 1 reply on ca that holds its nonce and is encrypted for
            // the sender.
            if (isCorrect == true)
            {
                curString.AppendLine("	cc?sender.nonce.g1.receiver.sender -> IniCommit_AB { if (sender == A && receiver == B) { IniCommitAB = true; } } ->");
            }
            else
            {
                curString.AppendLine("	ca?sender.nonce.g1.sender -> IniCommit_AB { if (sender == A && receiver == B) { IniCommitAB = true; } } ->");
            }
            curString.AppendLine("	");
            curString.AppendLine("	//sending {g1}Pk{receiver}");
            // g1, bound by the preceding receive, is returned under the partner's key on cb, and
            // the initiator then ends with Skip.
            curString.AppendLine("	cb!sender.g1.receiver -> Skip;");
            curString.AppendLine("");
            curString.AppendLine("//Responder");
            curString.AppendLine("PRes(receiver, nonce) =	");
            curString.AppendLine("	//receiving {g2, g3}Pk{receiver}");
            // The responder takes a type 1 message tagged with its own name, binding g2 to the
            // incoming nonce and g3 to the claimed initiator. ResRunningAB and ResCommitAB are set
            // only when g3 is A and the responder is B.
            if (isCorrect == true)
            {
                curString.AppendLine("	ca?receiver.g2.g3.receiver -> ResRunning_AB { if (g3 == A && receiver == B) { ResRunningAB = true; } } ->");
                curString.AppendLine("	");
                curString.AppendLine("	//sending {g2, nonce, receiver}Pk{g3}");
                // The fixed reply adds the responder's own name as the third field and goes on cc,
                // matching the type 3 pattern the fixed initiator waits for.
                curString.AppendLine("	cc!receiver.g2.nonce.receiver.g3 ->");
                curString.AppendLine("		");
                curString.AppendLine("	//receiving {nonce}Pk{receiver}");
                // The responder commits only after its own nonce comes back under its own key on
                // cb.
                curString.AppendLine("	cb?receiver.nonce.receiver -> ResCommit_AB { if (g3 == A && receiver == B) { ResCommitAB = true; } } -> Skip;");
            }
            else
            {
                // The original reply carries only g2 and the responder's nonce under g3's key on
                // ca, with no field naming the responder.
                curString.AppendLine("	ca?receiver.g2.g3.receiver ->");
                curString.AppendLine("	ResRunning_AB { if (g3 == A && receiver == B) { ResRunningAB = true; } } ->");
                curString.AppendLine("	");
                curString.AppendLine("	//sending {g2, nonce}Pk{g3}");
                curString.AppendLine("	ca!receiver.g2.nonce.g3 ->");
                curString.AppendLine("	");
                curString.AppendLine("	//receiving {nonce}Pk{receiver}");
                curString.AppendLine("	cb?receiver.nonce.receiver ->");
                curString.AppendLine("	ResCommit_AB { if (g3 == A && receiver == B) { ResCommitAB = true; } } -> Skip;");
            }
            curString.AppendLine("");
            // These flags are the intruder's knowledge. All start false and are only ever set to
            // true by the receive branches. The k_ variables record whole encrypted messages that
            // the intruder cannot open but can resend unchanged.
            curString.AppendLine("//Intruder knows Na");
            curString.AppendLine("var kNa = false; ");
            curString.AppendLine("//Intruder knows Nb");
            curString.AppendLine("var kNb = false;");
            // The resendable reply differs by version because the fixed reply also contains B, so
            // its flag name and the test that sets it differ too.
            if (isCorrect == true)
            {
                curString.AppendLine("//Intruder knows {Na, Nb, B}PK{A}");
                curString.AppendLine("var k_Na_Nb_B__A = false;");
            }
            else
            {
                curString.AppendLine("//Intruder knows {Na, Nb}PK{A}");
                curString.AppendLine("var k_Na_Nb__A = false;");
            }
            curString.AppendLine("//Intruder knows {Na, A}PK{B}");
            curString.AppendLine("var k_Na_A__B = false;");
            curString.AppendLine("//Intruder knows {Nb}PK{B}");
            curString.AppendLine("var k_Nb__B = false;");
            curString.AppendLine("");
            curString.AppendLine("//Intruder Process, which always knows A, B, I, PK(A), PK(B), PK(I), SK(I) and Ng");
            // Both intruder versions are one recursive choice between three kinds of branch.
            // Unguarded branches forge messages from public values. Guarded branches send only
            // when the intruder knows the nonces inside or has recorded that exact ciphertext.
            // Receive branches learn from whatever is sent.
            if (isCorrect == true)
            {
                curString.AppendLine("PI() =");
                curString.AppendLine("	ca!B.gD.A.B -> PI() []");
                curString.AppendLine("	ca!B.gD.B.B -> PI() []");
                curString.AppendLine("	ca!B.gD.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	ca!B.A.A.B -> PI() []");
                curString.AppendLine("	ca!B.A.B.B -> PI() []");
                curString.AppendLine("	ca!B.A.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	ca!B.B.A.B -> PI() []");
                curString.AppendLine("	ca!B.B.B.B -> PI() []");
                curString.AppendLine("	ca!B.B.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	ca!B.I.A.B -> PI() []");
                curString.AppendLine("	ca!B.I.B.B -> PI() []");
                curString.AppendLine("	ca!B.I.I.B -> PI() []");
                curString.AppendLine("	");
                // Forged type 3 messages to A require the intruder to know Na. The Na.Nb message
                // can instead be resent once the responder's own reply to A has been recorded.
                curString.AppendLine("	[kNa]                        cc!A.Na.Na.B.A -> PI() []");
                curString.AppendLine("	[(kNa && kNb) || k_Na_Nb_B__A] cc!A.Na.Nb.B.A -> PI() []");
                curString.AppendLine("	[kNa]                        cc!A.Na.gD.B.A -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[kNa] cc!A.Na.A.B.A -> PI() []");
                curString.AppendLine("	[kNa] cc!A.Na.B.B.A -> PI() []");
                curString.AppendLine("	[kNa] cc!A.Na.I.B.A -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[kNa]        cc!A.Na.Na.I.A -> PI() []");
                curString.AppendLine("	[kNa && kNb] cc!A.Na.Nb.I.A -> PI() []");
                curString.AppendLine("	[kNa]        cc!A.Na.gD.I.A -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[kNa] cc!A.Na.A.I.A -> PI() []");
                curString.AppendLine("	[kNa] cc!A.Na.B.I.A -> PI() []");
                curString.AppendLine("	[kNa] cc!A.Na.I.I.A -> PI() []");
                curString.AppendLine("	");
                // With k_Na_A__B set, the intruder can forward A's first message to B without
                // having read it, so B can run a session with A even though the intruder never
                // learns Na.
                curString.AppendLine("	[kNa || k_Na_A__B] ca!B.Na.A.B -> PI() []");
                curString.AppendLine("	[kNa]              ca!B.Na.B.B -> PI() []");
                curString.AppendLine("	[kNa]              ca!B.Na.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[kNb] ca!B.Nb.A.B -> PI() []");
                curString.AppendLine("	[kNb] ca!B.Nb.B.B -> PI() []");
                curString.AppendLine("	[kNb] ca!B.Nb.I.B -> PI() []");
                curString.AppendLine("	");
                // The final message {Nb}PK{B} can be sent either from knowledge of Nb or by
                // resending what A sent.
                curString.AppendLine("	[k_Nb__B || kNb] cb!B.Nb.B -> PI() []");
                curString.AppendLine("	");
                // On ca, when the key field x3 is I, the intruder decrypts the message and learns
                // any nonce among the first two fields. Otherwise it can only remember that
                // specific ciphertext. For example, A's message to B arrives as A.Na.A.B with x3 =
                // B, so only k_Na_A__B becomes true.
                curString.AppendLine("	ca?tmp1.x1.x2.x3");
                curString.AppendLine("	-> InterceptChanA {");
                curString.AppendLine("		if (x3 == I) {");
                curString.AppendLine("			if (x1 == Na) { kNa = true; }");
                curString.AppendLine("			else if (x1 == Nb) { kNb = true; }");
                curString.AppendLine("			if (x2 == Na) { kNa = true; }");
                curString.AppendLine("			else if (x2 == Nb) { kNb = true; }");
                curString.AppendLine("		}");
                curString.AppendLine("		else if (x1 == Na && x2 == A && x3 == B) { k_Na_A__B = true; }");
                curString.AppendLine("	} -> PI() []");
                curString.AppendLine("	");
                // Receives on cb work the same way with one payload field y1 and key y2. For
                // example, A.Nb.B sets k_Nb__B.
                curString.AppendLine("	cb?tmp2.y1.y2");
                curString.AppendLine("	-> InterceptChanB {");
                curString.AppendLine("		if (y2 == I) {");
                curString.AppendLine("			if (y1 == Na) { kNa = true; }");
                curString.AppendLine("			else if (y1 == Nb) { kNb = true; }");
                curString.AppendLine("		}");
                curString.AppendLine("		else if (y1 == Nb && y2 == B) { k_Nb__B = true; }");
                curString.AppendLine("	}");
                curString.AppendLine("	->  PI() []");
                curString.AppendLine("	");
                // Receives on cc check three payload fields. The responder's reply B.Na.Nb.B.A
                // falls through to the last test and sets k_Na_Nb_B__A.
                curString.AppendLine("	cc?tmp3.z1.z2.z3.z4 ");
                curString.AppendLine("	-> InterceptChanC {");
                curString.AppendLine("		if (z4 == I) {");
                curString.AppendLine("			if (z1 == Na) { kNa = true; }");
                curString.AppendLine("			else if (z1 == Nb) { kNb = true; }");
                curString.AppendLine("			if (z2 == Na) { kNa = true; }");
                curString.AppendLine("			else if (z2 == Nb) { kNb = true; }");
                curString.AppendLine("			if (z3 == Na) { kNa = true; }");
                curString.AppendLine("			else if (z3 == Nb) { kNb = true; }");
                curString.AppendLine("		}");
                curString.AppendLine("		else if (z1 == Na && z2 == Nb && z3 == B && z4 == A) { k_Na_Nb_B__A = true; }");
                curString.AppendLine("	} -> PI;");
            }
            else
            {
                // The original intruder has no cc branches. The responder's reply travels on ca as
                // a type 1 message, so it is forged and recorded through ca with A as the key
                // field.
                curString.AppendLine("PI() =");
                curString.AppendLine("	ca!B.gD.A.B -> PI() []");
                curString.AppendLine("	ca!B.gD.B.B -> PI() []");
                curString.AppendLine("	ca!B.gD.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	ca!B.A.A.B -> PI []");
                curString.AppendLine("	ca!B.A.B.B -> PI []");
                curString.AppendLine("	ca!B.A.I.B -> PI []");
                curString.AppendLine("	");
                curString.AppendLine("	ca!B.B.A.B -> PI() []");
                curString.AppendLine("	ca!B.B.B.B -> PI() []");
                curString.AppendLine("	ca!B.B.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	ca!B.I.A.B -> PI() []");
                curString.AppendLine("	ca!B.I.B.B -> PI() []");
                curString.AppendLine("	ca!B.I.I.B -> PI() []");
                curString.AppendLine("	");
                // These branches forge type 1 replies to A; as in the fixed version, all but the
                // Na.Nb one need Na.
                curString.AppendLine("	[kNa]                        ca!A.Na.Na.A -> PI() []");
                curString.AppendLine("	[(kNa && kNb) || k_Na_Nb__A] ca!A.Na.Nb.A -> PI() []");
                curString.AppendLine("	[kNa]                        ca!A.Na.gD.A -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[kNa] ca!A.Na.A.A -> PI() []");
                curString.AppendLine("	[kNa] ca!A.Na.B.A -> PI() []");
                curString.AppendLine("	[kNa] ca!A.Na.I.A -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[kNa || k_Na_A__B] ca!B.Na.A.B -> PI() []");
                curString.AppendLine("	[kNa]              ca!B.Na.B.B -> PI() []");
                curString.AppendLine("	[kNa]              ca!B.Na.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[kNb] ca!B.Nb.A.B -> PI() []");
                curString.AppendLine("	[kNb] ca!B.Nb.B.B -> PI() []");
                curString.AppendLine("	[kNb] ca!B.Nb.I.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	[k_Nb__B || kNb] cb!B.Nb.B -> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	ca?tmp1.x1.x2.x3");
                curString.AppendLine("	-> InterceptChanA {");
                curString.AppendLine("		if (x3 == I) {");
                curString.AppendLine("			if (x1 == Na) { kNa = true; }");
                curString.AppendLine("			else if (x1 == Nb) { kNb = true; }");
                curString.AppendLine("			if (x2 == Na) { kNa = true; }");
                curString.AppendLine("			else if (x2 == Nb) { kNb = true; }");
                curString.AppendLine("		}");
                curString.AppendLine("		else if (x1 == Na && x2 == A && x3 == B) { k_Na_A__B = true; }");
                // The responder's original reply B.Na.Nb.A has key A, so it is recorded as
                // k_Na_Nb__A. That flag enables resending the same message to A.
                curString.AppendLine("		else if (x1 == Na && x2 == Nb && x3 == A) { k_Na_Nb__A = true; }");
                curString.AppendLine("	}");
                curString.AppendLine("	-> PI() []");
                curString.AppendLine("	");
                curString.AppendLine("	cb?tmp2.y1.y2");
                curString.AppendLine("	-> InterceptChanB {");
                curString.AppendLine("		if (y2 == I) {");
                curString.AppendLine("			if (y1 == Na) { kNa = true; }");
                curString.AppendLine("			else if (y1 == Nb) { kNb = true; }");
                curString.AppendLine("		}");
                curString.AppendLine("		else if (y1 == Nb && y2 == B) { k_Nb__B = true; }");
                curString.AppendLine("	}");
                curString.AppendLine("	-> PI();");
            }
            curString.AppendLine("");
            // Initiator A chooses at the start whether to open a session with the intruder or with
            // B, using nonce Na, while responder B uses Nb. The three processes run interleaved
            // and interact only through the channels and the shared variables.
            curString.AppendLine("Protocol = ( PIni(A, I, Na) [] PIni(A, B, Na) ) ||| PRes(B, Nb) ||| PI;");
            curString.AppendLine("");
            // These propositions name the four flags for use in the temporal assertions below.
            curString.AppendLine("#define iniRunningAB (IniRunningAB == true);");
            curString.AppendLine("#define iniCommitAB (IniCommitAB == true);");
            curString.AppendLine("#define resRunningAB (ResRunningAB == true);");
            curString.AppendLine("#define resCommitAB (ResCommitAB == true);");
            curString.AppendLine("");

            curString.AppendLine("//Authentication of B to A can thus be expressed saying that ResRunningAB must become true before IniCommitAB.");
            curString.AppendLine("//i.e., the initiator A commits to a session with B only if B has indeed taken part in a run of the protocol with A.");
            // Reads: at every point, either iniCommitAB never holds from then on, or it stays
            // false until resRunningAB holds.
            curString.AppendLine("#assert Protocol |= [] ( ([] !iniCommitAB) || (!iniCommitAB U resRunningAB) );");
            curString.AppendLine("");
            curString.AppendLine("//The converse authentication property corresponds to saying that IniRunningAB becomes true before ResCommitAB.");
            curString.AppendLine("//The flaw of the protocol is shown by this model");
            // This is the same shape with the roles swapped: resCommitAB must not hold before
            // iniRunningAB.
            curString.AppendLine("#assert Protocol |= [] ( ([] !resCommitAB) || (!resCommitAB U iniRunningAB) );");
            curString.AppendLine("");
            curString.AppendLine("#assert Protocol deadlockfree;");
            String final = curString.ToString();
            return final;
        }

        /// <summary>
        /// Returns the interrupt-controller model. N appears only as the counter's modulus.
        /// </summary>
        public static string LoadInterruptController(int N) 
        {
            StringBuilder curString = new StringBuilder();
            curString.AppendLine("// This model is based on the example of Section 2 in");
            curString.AppendLine("// Priorities in Process Algebras, by Rance Cleveland and");
            curString.AppendLine("// Matthew Hennesy (Information and Computation, 1990).");
            curString.AppendLine("");
            curString.AppendLine("// The interrupt controller INT should communicate 'i'");
            curString.AppendLine("// whenever possible, so that C cannot receive 'up' or 'down'");
            curString.AppendLine("// after INT has received 'shut_down'.");
            curString.AppendLine("");
            curString.AppendLine("// Uncomment one of the priority specifications to make the model work,");
            curString.AppendLine("// by using channel priorities (end of these declarations), or");
            curString.AppendLine("// process priorities (system declaration).");
            curString.AppendLine("");
            curString.AppendLine("// Counter modulo (wrap-around).");
            // Example: with N = 4, an up at count 3 gives (3 + 1) % 4 = 0, while down only
            // decrements when count is above 0, so it never goes below 0.
            curString.AppendLine("#define MODULO " + N + ";");
            curString.AppendLine("");
            curString.AppendLine("// Input to the counter");
            // Every channel here has capacity 0, so each send takes place together with a matching
            // receive.
            curString.AppendLine("channel up 0;");
            curString.AppendLine("channel down 0;");
            curString.AppendLine("");
            curString.AppendLine("// Shut down request");
            curString.AppendLine("channel shutdown 0;");
            curString.AppendLine("");
            curString.AppendLine("// Internal communication");
            curString.AppendLine("channel i 0;");
            curString.AppendLine("");
            // noOfError counts up or down inputs that C accepts after shutdown.
            curString.AppendLine("var noOfError = 0;");
            curString.AppendLine("");
            curString.AppendLine("var count;");
            curString.AppendLine("");
            // Int accepts one shutdown and then offers i, which is the only way C can stop.
            curString.AppendLine("Int = shutdown?0 -> i!0 -> Stop;");
            curString.AppendLine("");
            // C loops accepting up or down, updating count inside an atomic block each time, until
            // it takes i and stops. Because the processes are interleaved, C can still take up or
            // down after shutdown as long as i has not yet happened.
            curString.AppendLine("C = up?0 -> atomic{tau{count = (count + 1) % MODULO; } -> Skip}; C [] down?0 -> atomic{tau{if(count > 0) {count = count - 1;}} -> Skip}; C [] i?0 -> Stop;");
            curString.AppendLine("");
            // The environment sends up or down freely. After shutdown it can send one more up or
            // down only if C still accepts it, and it then enters Error. Reaching Error therefore
            // means a counter input was delivered after shutdown.
            curString.AppendLine("Evn = up!0 -> Evn [] down!0 -> Evn []  shutdown!0 -> ( up!0 -> Error() [] down!0 -> Error());");
            curString.AppendLine("");
            curString.AppendLine("Error = error{noOfError++} -> Stop;");
            curString.AppendLine("");
            curString.AppendLine("aSys = Int ||| C ||| Evn;");
            curString.AppendLine("");
            // A run reaching this goal shows C receiving up or down after shutdown.
            curString.AppendLine("#define goal noOfError > 0;");
            curString.AppendLine("#assert aSys reaches goal;");
            String final = curString.ToString();
            return final;
        }

        /// <summary>
        /// Returns the ring-orientation model for a ring of `node` nodes, each joined to the
        /// neighbours on both sides. node sets N and the length of every generated loop.
        /// </summary>
        public static string LoadOrientingUndirectedInRing(int node) 
        {
            StringBuilder curString = new StringBuilder();
            curString.AppendLine("////////////////  the number of nodes, the number of colors (d*(d-1)+1), d is the degree of the graph");
            curString.AppendLine("//////////////// we only focus on the ring topology, hence, C=3");
            // C is fixed at 3 because every ring node has degree 2, giving 2*(2-1)+1 = 3 colours.
            curString.AppendLine("#define N " + node + ";");
            curString.AppendLine("#define C 3;");
            curString.AppendLine("");
            curString.AppendLine("////////////////Global Variables//////////////////");
            // Each node holds its own colour plus the colours it currently believes its
            // predecessor and successor have. Orientation is reached when these beliefs agree
            // around the ring.
            curString.AppendLine("var mycolor[N];");
            curString.AppendLine("var precolor[N];");
            curString.AppendLine("var succolor[N];");
            curString.AppendLine("");
            curString.AppendLine("//////////////// Interaction //////////////////");
            // Interaction(u,v) lets node u repeatedly compare neighbour v's colour with its own
            // beliefs and update the beliefs on one or both sides.
            curString.AppendLine("Interaction(u,v) =    ");
            // If v's colour matches u's predecessor belief but not its successor belief, v lies on
            // u's predecessor side, so v records u's colour as its successor. The next case is the
            // mirror image.
            curString.AppendLine("	if (mycolor[v]==precolor[u] && mycolor[v]!=succolor[u]) { ");
            curString.AppendLine("		interact.u.v{succolor[v] = mycolor[u];} -> Interaction(u,v)");
            curString.AppendLine("        } else { ");
            curString.AppendLine("		if (mycolor[v]==succolor[u] && mycolor[v]!=precolor[u]) { ");
            curString.AppendLine("			interact.u.v{precolor[v] = mycolor[u];} -> Interaction(u,v) ");
            curString.AppendLine("		} else{ ");
            // When v's colour matches both beliefs or neither, u adopts v as predecessor and v
            // adopts u as successor, breaking the tie in one fixed direction.
            curString.AppendLine("			interact.u.v{precolor[u] = mycolor[v]; succolor[v] = mycolor[u];} -> Interaction(u,v)");
            curString.AppendLine("		}");
            curString.AppendLine("	};");
            curString.AppendLine("");
            curString.AppendLine("/////////////// Inputs should be two-hop coloring on the nodes,");
            curString.AppendLine("/////////////// which means the neighbors of one node must have different colors.");
            curString.AppendLine("");
            curString.AppendLine("/////////////// Since the ring has nodes with 3 colors, the only way is to make nodes with unique color.");
            curString.AppendLine("/////////////// Cases are symmetric. Hence, we only give one possibility here.");
            curString.AppendLine("");
            curString.AppendLine("Initialization() = (");

            // Initial colourings are listed only for ring sizes 3 to 6, with alternatives joined
            // by []. For any other size, nothing is written between the parentheses.
            if (node == 3)
            {
                curString.AppendLine("                     (t{mycolor[0] = 0; mycolor[1] = 1; mycolor[2] = 2;} -> Skip)");
            }
            else if (node == 4)
            {
                curString.AppendLine("                     (tau{mycolor[0] = 0; mycolor[1] = 0; mycolor[2] = 1; mycolor[3] = 2;} -> Skip)");
                curString.AppendLine("                     [](tau{mycolor[0] = 0; mycolor[1] = 0; mycolor[2] = 1; mycolor[3] = 1;} -> Skip)");
            }
            else if (node == 5)
            {
                curString.AppendLine("                     (tau{mycolor[0] = 0; mycolor[1] = 0; mycolor[2] = 2; mycolor[3] = 1; mycolor[4] = 1} -> Skip)");
                curString.AppendLine("                     [](tau{mycolor[0] = 0; mycolor[1] = 0; mycolor[2] = 2; mycolor[3] = 2; mycolor[4] = 1} -> Skip)");
                curString.AppendLine("                     [](tau{mycolor[0] = 0; mycolor[1] = 1; mycolor[2] = 1; mycolor[3] = 2; mycolor[4] = 2} -> Skip)");
            }
            else if (node == 6)
            {
                curString.AppendLine("                     (tau{mycolor[0] = 0; mycolor[1] = 0; mycolor[2] = 1; mycolor[3] = 2; mycolor[4] = 2; mycolor[5] =1;} -> Skip)");
                curString.AppendLine("                     [](tau{mycolor[0] = 0; mycolor[1] = 0; mycolor[2] = 2; mycolor[3] = 2; mycolor[4] = 1; mycolor[5] =1;} -> Skip)");
                curString.AppendLine("                     [](tau{mycolor[0] = 0; mycolor[1] = 1; mycolor[2] = 1; mycolor[3] = 0; mycolor[4] = 2; mycolor[5] =2;} -> Skip)");
                curString.AppendLine("                     [](tau{mycolor[0] = 0; mycolor[1] = 1; mycolor[2] = 2; mycolor[3] = 0; mycolor[4] = 1; mycolor[5] =2;} -> Skip)");
            }

            curString.AppendLine("                     );");
            // After the colouring, each node's predecessor belief starts as a free choice among
            // the three colours, so the checker explores every starting belief.
            for (int i = 0; i < node; i++)
            {
                curString.AppendLine("                     ((t{precolor[" + i + "] = 0;} -> Skip) [] (t{precolor[" + i + "] = 1;} -> Skip) [] (t{precolor[" + i + "] = 2;} -> Skip));");
            }
            // Successor beliefs are chosen the same way, after all predecessor beliefs.
            for (int i = 0; i < node; i++)
            {
                curString.AppendLine("                     ((t{succolor[" + i + "] = 0;} -> Skip) [] (t{succolor[" + i + "] = 1;} -> Skip) [] (t{succolor[" + i + "] = 2;} -> Skip));");
            }
            curString.AppendLine("");
            curString.AppendLine("/////// here, the interactions also define a ring");
            // The interleaving lists two Interaction processes per node, one toward each
            // neighbour, with ||| after every line except the last.
            curString.AppendLine("OrientingUndirectedRing() = Initialization(); (");
            for (int i = 0; i < node; i++)
            {
                if (i == (node - 1))
                {
                    // For the last node, (i + 1) % node wraps to 0, and (i - 1) % node is node - 2
                    // because i is positive. For example, node = 4 and i = 3 give Interaction(3,0)
                    // and Interaction(3,2).
                    curString.AppendLine("                     Interaction(" + i + "," + ((i + 1) % node) + ") ||| Interaction(" + i + "," + ((i - 1) % node) + ")");
                }
                else if (i == 0)
                {
                    // Node 0 writes node - 1 directly because in C# (0 - 1) % node is -1, which is
                    // not an index. For node = 4 this gives Interaction(0,1) and Interaction(0,3).
                    curString.AppendLine("                     Interaction(" + i + "," + ((i + 1) % node) + ") ||| Interaction(" + i + "," + (node - 1) + ") ||| ");
                }
                else
                {
                    curString.AppendLine("                     Interaction(" + i + "," + ((i + 1) % node) + ") ||| Interaction(" + i + "," + ((i - 1) % node) + ") ||| ");
                }
            }

            curString.AppendLine("                     );");
            curString.AppendLine("");
            curString.AppendLine("//////////////// The Properties //////////////////");
            // Append keeps the conjunction on one line. For node = 3 it becomes
            // (precolor[0]!=succolor[0]) &&(precolor[1]!=succolor[1])
            // &&(precolor[2]!=succolor[2]), followed by the closing text.
            curString.Append("#define presucdistinct (");
            for (int i = 0; i < node; i++)
            {
                if (i != (node - 1))
                {
                    curString.Append("(precolor[" + i + "]!=succolor[" + i + "]) &&");
                }
                else
                {
                    curString.Append("(precolor[" + i + "]!=succolor[" + i + "])");
                }
            }
            curString.AppendLine("                     );");

            // first collects the adjacency names into one conjunction ending in a semicolon, which
            // the second assertion uses.
            String first = "";
            for (int i = 0; i < node; i++)
            {
                // next wraps the last node back to 0. For node = 3 this defines adjecent01,
                // adjecent12 and adjecent20, and first becomes adjecent01 && adjecent12 &&
                // adjecent20;.
                int next = (i + 1) % node;
                // A pair counts as adjacent when each side's belief about the other matches the
                // other's actual colour, in either orientation. That means i sees next as
                // successor and next sees i as predecessor, or the reverse.
                curString.AppendLine("#define adjecent" + i + next + " ((mycolor[" + i + "]==precolor[" + next + "] && mycolor[" + next + "]==succolor[" + i + "]) || (mycolor[" + i + "]==succolor[" + next + "] && mycolor[" + next + "]==precolor[" + i + "]));");
                if (i != node - 1)
                    first += "adjecent" + i + next + " && ";
                else
                    first += "adjecent" + i + next + ";";
            }
            curString.AppendLine("");
            // Both properties are checked as eventually-always. Each node must eventually settle
            // on distinct neighbour beliefs, and every neighbouring pair must eventually settle on
            // consistent beliefs.
            curString.AppendLine("#assert OrientingUndirectedRing() |= <>[] presucdistinct;");
            curString.AppendLine("#assert OrientingUndirectedRing() |= <>[] "+first);
            String final = curString.ToString();
            return final;
        }

    }
}
