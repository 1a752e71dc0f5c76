/*
 * Builds and returns the full text of a model script in a CSP-style modelling language for a
 * telephone system with concurrent users and add-on features. A single StringBuilder collects
 * fixed script lines in order, with the user count spliced into the constants and an alphabet line
 * filled from GetAlphabet. The emitted script declares shared arrays, then one process per user
 * cycling through Idle, Dialing, Calling, alerting and connected states, then assertions for the
 * model checker. Feature variants such as SystemCFU reuse System() after a single initialisation
 * event that sets one array entry.
 */
using System.Linq;
using System.Text;

namespace OBLAVIK.CSP.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// num becomes NoOfUsers in the script and drives every derived constant. It is inserted as
        /// given. The init processes and assertions name users 0, 1 and 2 directly. With num = 2,
        /// user 2 equals INVALID_USER, so SystemCFU would forward to the unobtainable number
        /// instead of a real user.
        /// </summary>
        public static string TelecomServiceSystem(int num)
        {
            // Lines are appended in script order and the text is returned in one piece at the end,
            // so the order of the Append calls is the order of the script.
            System.Text.StringBuilder script = new System.Text.StringBuilder();

            script.AppendLine("//=== Telecommunication Service System ===");
            script.AppendLine("/*");
            script.AppendLine("The telecommunication service system models the interaction between concurrent clients (users) according to ");
            script.AppendLine("the designed communication protocol as specified by the system. ");
            script.AppendLine("Apart from the basic services, users can incrementally request new features to the system.");
            script.AppendLine("The complex of interaction between users, and the incremental adding new features to the system may lead to ");
            script.AppendLine("unpredictable and undesirable results. Some new features may conflict with each other, or hinder the basic services. ");
            script.AppendLine("This model reflects the high-level design of the system, the interaction between users and the compatibility of new features. ");
            script.AppendLine("We also use model-checking techniques to verify if all system requirements are satisfied.");
            script.AppendLine("*/");
            script.AppendLine(" ");
            script.AppendLine("//Constant parameter");
            // Each define uses C# string concatenation with num. The trailing ';' is a char, which
            // the + operator turns into text.
            script.AppendLine("#define NoOfUsers  \t\t" + num + ';');
            // Channel arrays get two more slots than there are users, so indices 0..NIL all exist.
            // For num = 3: NoOfChannels = 5, valid indices 0..4, NIL = 4, INVALID_USER = 3.
            script.AppendLine("#define NoOfChannels \t" + (num + 2) + "; // = NoOfUsers+2");
            // NIL is one past INVALID_USER, so "no user" can never equal a dialable number. Arrays
            // indexed by partner[id] stay in bounds even when partner holds NIL or INVALID_USER.
            script.AppendLine("#define NIL \t\t\t" + (num + 1) + "; // = NoOfUsers+1");
            // INVALID_USER equals NoOfUsers, which is the last value Dialing lets a user pick.
            // Choosing it leads Calling into its unobtainable branch.
            script.AppendLine("#define INVALID_USER \t" + num + "; // = NoOfUsers");
            script.AppendLine(" ");
            script.AppendLine("//Model variables");
            // These arrays are sized NoOfChannels rather than NoOfUsers because the script indexes
            // them with partner[id] or a forwarding target. Those can be INVALID_USER or NIL, and
            // the extra slots keep such reads in range.
            script.AppendLine("var partner=[NIL(NoOfChannels)]; \t//Partner[i]=k: i is connecting with k, NIL: i is free (idle)");
            script.AppendLine("var chan=[NIL(NoOfChannels)];\t \t//Chan[i]= NIL: no incoming call, k: user k is calling");
            script.AppendLine("var connect=[0(NoOfChannels)];\t\t//connect[i]= 1: i is connected to other side, 0: not connected");
            script.AppendLine("var dev=[1(NoOfChannels)];\t\t\t//Dev[i]= 0: device busy, 1: device ready");
            // CFU and CFB hold a forwarding target, with NIL meaning no subscription. Calling
            // reads them in its case list, where CFU is tested before the channel state and CFB
            // only once the partner's channel is busy.
            script.AppendLine("var CFU:{0..NIL}=[NIL(NoOfChannels)];\t\t//CFU[i] = NIL:i not subscribe, k: unconditionally forward to k");
            script.AppendLine("var CFB:{0..NIL}=[NIL(NoOfChannels)];\t\t//CFB[i] = NIL:i not subscribe, k: forward to k if i is busy");
            // RBWF is a 0/1 flag, unlike the neighbouring arrays that hold a user or NIL, so it
            // starts at 0 rather than NIL.
            script.AppendLine("var RBWF:{0..NIL}=[0(NoOfChannels)];\t\t\t//RBWF[i] = 0:i not subscribe, 1:i subscribe");
            // lastCall[j] is written by a caller who hits a busy RBWF subscriber j. It is read and
            // cleared by j's ringback branch in Idle.
            script.AppendLine("var lastCall:{0..NIL}=[NIL(NoOfChannels)];\t//lastCall[i] = NIL: no last call, k: last call from user k");
            script.AppendLine(" ");
            script.AppendLine("//The screen list can be implemented using hashtable, for modeling & vefication 1 number is enough");
            // Each screening array holds one screened user per subscriber. The script compares it
            // directly against partner[id] (OCS), the dialled callId or lastCall (ODS), and the
            // incoming caller (TCS).
            script.AppendLine("var OCS:{0..NIL}=[NIL(NoOfChannels)];\t\t//OCS[i] = NIL:i not subscribe, k: k is screened");
            script.AppendLine("var ODS:{0..NIL}=[NIL(NoOfChannels)];\t\t//ODS[i] = NIL:i not subscribe, k: k is screened");
            script.AppendLine("var TCS:{0..NIL}=[NIL(NoOfChannels)];\t\t//TCS[i] = NIL:i not subscribe, k: k is screened");
            script.AppendLine(" ");
            script.AppendLine("//Verification variables");
            // The verification arrays are sized NoOfUsers because they are only indexed by a
            // process's own id, which ranges over 0..NoOfUsers-1.
            script.AppendLine("var dialNum=[NIL(NoOfUsers)];\t//dialNum[i]= k: i dials number k (originally)");
            // justDial is set to 1 on dial and cleared on doCall or forbidCall. Property 6 can
            // therefore test whether makeCall came straight after a dial.
            script.AppendLine("var justDial=[0(NoOfUsers)];\t\t//justDial[i]= 0: not just 1: just dial");
            script.AppendLine(" ");
            script.AppendLine("System() = (User());");
            // System runs one Idle(id) process for each user id from 0 to NoOfUsers-1 in parallel,
            // all sharing the global arrays above.
            script.AppendLine("User() = ||id:{0..NoOfUsers-1}@(Idle(id));\t//all users start Idle");
            // Append rather than AppendLine keeps the alphabet on one line: "#alphabet Idle {",
            // the GetAlphabet(num) text, "};" and then the " " plus newline added by the following
            // AppendLine.
            script.Append("#alphabet Idle {");
            script.Append(GetAlphabet(num));
            script.Append("};");
            script.AppendLine(" ");
            script.AppendLine("//process(id) must not write to variable belong to other process");
            script.AppendLine("Idle(id) = ");
            // The idle event resets all of this user's own per-call state. Every return to
            // Idle(id) starts from a clean slate, with dialNum cleared to NIL.
            script.AppendLine("\tidle.id{chan[id]=NIL; partner[id]=NIL; dev[id]=1; connect[id]=0; dialNum[id]=NIL; } -> ");
            // The guards split on this user's channel. An empty channel lets the user start
            // dialling, while a channel holding another user's id means an incoming call to
            // answer.
            script.AppendLine("\t   ([chan[id]== NIL] dialing.id{dev[id]=0;} -> Dialing(id)");
            script.AppendLine("\t[] [chan[id]>= 0 && chan[id] != NIL] answerCall.id{partner[id]=chan[id]; dev[id]=0;} -> Answer(id)");
            script.AppendLine("\t//RBWF feature, reply last call");
            // Ringback skips Dialing, so dialNum stays NIL and justDial is not set. In SystemRBWF,
            // user 1 can reach callConnect.1.0 this way with dialNum[1] still NIL, which is what
            // the last assertion probes. A lastCall entry that matches the ODS screen leads to
            // forbidCall instead.
            script.AppendLine("\t[] [RBWF[id]==1 && lastCall[id]!=NIL] if (lastCall[id]!=ODS[id]) {");
            script.AppendLine("\t\t\t\t\t\t\t\t\t\t\tringback.id.lastCall[id]{partner[id]=lastCall[id];lastCall[id]=NIL;");
            script.AppendLine("\t\t\t\t\t\t\t\t\t\t  } -> Calling(id)");
            script.AppendLine("\t \t\t}else {forbidCall.id -> Idle(id)}");
            script.AppendLine("\t\t);");
            // Emits a line holding only a full-width space character (U+3000), used in the script
            // as a separator like the " " lines.
            script.AppendLine("\u3000");
            // The conditions are tested in order, so a TCS-screened caller is ignored before the
            // alert check. The ignoreCall event frees the caller's channel only if it still points
            // at this user.
            script.AppendLine("Answer(id) = case{");
            script.AppendLine("\tpartner[id]==TCS[id]:");
            script.AppendLine(" \t\tignoreCall.id{if (chan[partner[id]]==id) chan[partner[id]]=NIL;} -> Idle(id)");
            script.AppendLine(" ");
            // chan[partner[id]] equal to id confirms the caller is still ringing this user.
            // Otherwise the caller has moved on and the answer attempt ends in partnerChanged.
            script.AppendLine("\tchan[partner[id]]==id: //partner[id] is waiting");
            script.AppendLine("\t\tt_alert.id.partner[id] -> T_Alert(id)");
            script.AppendLine(" ");
            script.AppendLine("\tdefault: //chan[partner[id]]!= id -> partner[id] has changed dial number");
            script.AppendLine("\t\tpartnerChanged.id.partner[id] -> Idle(id)");
            script.AppendLine("};");
            script.AppendLine(" ");
            script.AppendLine("Dialing(id) = ");
            script.AppendLine("\tnoCall.id -> Idle(id)");
            script.AppendLine("\t[]");
            // callId ranges over 0..NoOfUsers inclusive. That covers every real user plus
            // INVALID_USER, so the model explores both self-calls and unobtainable numbers.
            script.AppendLine("\t([] callId:{0..NoOfUsers}@( ");
            script.AppendLine("\t\tif (callId!=ODS[id]) {");
            script.AppendLine("\t\t\tdial.id.callId{justDial[id]=1;} ->");
            // dialNum records the number as originally dialled. Forwarding later rewrites
            // partner[id] but not dialNum, which is what property 4 compares against.
            script.AppendLine("\t\t\tmakeCall.id{partner[id]=callId; dialNum[id]=callId; } -> Calling(id) ");
            script.AppendLine("\t\t}else {");
            script.AppendLine("\t\t\tforbidCall.id -> Idle(id)");
            script.AppendLine("\t\t}");
            script.AppendLine("\t));");
            script.AppendLine(" ");
            script.AppendLine("Calling(id) = ");
            // The OCS check is at the top of Calling, so it is applied again after each forwarding
            // step re-enters Calling with the new partner.
            script.AppendLine("if (partner[id]!=OCS[id]) {");
            script.AppendLine("\tdoCall.id.partner[id]{justDial[id]=0;} -> ");
            script.AppendLine("\tcase {");
            // Self-calls and invalid numbers are caught before any array is indexed with
            // partner[id] as a subscriber, so a self-call gives a busy tone and INVALID_USER gives
            // the unobtainable tone.
            script.AppendLine("\t\tpartner[id]==id: //id call to itself");
            script.AppendLine("\t\t\tselfCall.id -> CallBusy(id)");
            script.AppendLine(" ");
            script.AppendLine("\t\tpartner[id]==INVALID_USER: //id call to unobtainable user");
            script.AppendLine("\t\t\tinvalidCall.id -> CallUnobtainable(id)");
            script.AppendLine(" ");
            // Unconditional forwarding replaces the partner and loops back to Calling. With
            // CFU[1]=2, user 0 dialling 1 gives doCall.0.1, then forwardCall.1.2, then doCall.0.2,
            // as property 7 expects.
            script.AppendLine("\t\tCFU[partner[id]] !=\tNIL: //partner[id] has CFU add-on");
            script.AppendLine("\t\t\t\tforwardCall.partner[id].CFU[partner[id]]{");
            script.AppendLine("\t\t\t\t\tpartner[id]=CFU[partner[id]];");
            script.AppendLine("\t\t\t\t} -> Calling(id)");
            script.AppendLine(" ");
            script.AppendLine("\t\tchan[partner[id]]==NIL: //partner channel is free");
            script.AppendLine("\t\t\tringPartner.id{");
            // Ringing links both sides. The callee's channel holds the caller, and the caller's
            // channel holds the callee. O_Alert and T_Alert both test these two entries.
            script.AppendLine("\t\t\t\tchan[partner[id]]=id; chan[id]=partner[id];}");
            script.AppendLine("\t\t\t-> O_Alert(id)");
            script.AppendLine(" ");
            // A busy callee without CFB gives the caller a busy tone. If the callee subscribes to
            // RBWF, the caller's id is also stored in the callee's lastCall for a later ringback.
            script.AppendLine("\t\tchan[partner[id]]!=NIL && CFB[partner[id]]==NIL: ");
            script.AppendLine("\t\t\t//partner channel is busy, no CFB add-on");
            script.AppendLine("\t\t\t\tif (RBWF[partner[id]]==0) { ");
            script.AppendLine("\t\t\t\t\t//partner does not have RBWF add-on");
            script.AppendLine("\t\t\t\t\tbusyPartner.id -> CallBusy(id)");
            script.AppendLine("\t\t\t\t} else { //partner has RBWF add-on");
            script.AppendLine("\t\t\t\t\tbusyPartner.id{lastCall[partner[id]]=id;} -> CallBusy(id)");
            script.AppendLine("\t\t\t\t}");
            script.AppendLine(" ");
            // CFB forwarding applies only when the callee's channel is occupied. Like CFU, it
            // loops back into Calling with the new target.
            script.AppendLine("\t\tchan[partner[id]]!=NIL && CFB[partner[id]]!=NIL: ");
            script.AppendLine("\t\t\t//partner channel is busy, has CFB add-on");
            script.AppendLine("\t\t\t\tforwardCall.partner[id].CFB[partner[id]]{");
            script.AppendLine("\t\t\t\t\tpartner[id]=CFB[partner[id]];");
            script.AppendLine("\t\t\t\t} -> Calling(id)");
            script.AppendLine(" ");
            script.AppendLine("\t\tdefault:");
            script.AppendLine("\t\t\terrorCall.id -> ErrorState(id)");
            script.AppendLine("\t}");
            script.AppendLine("}else{");
            // A screened partner ends the attempt, and justDial is cleared here as well as on
            // doCall.
            script.AppendLine("\tforbidCall.id{justDial[id]=0;} -> Idle(id)");
            script.AppendLine("};");
            script.AppendLine(" ");
            script.AppendLine("CallBusy(id) = //id receives busy signal");
            script.AppendLine("\tsoundBusy.id -> Idle(id);");
            script.AppendLine(" ");
            script.AppendLine("CallUnobtainable(id) = //id calls to unobtainable user");
            script.AppendLine("\tsoundInvalid.id -> Idle(id);");
            script.AppendLine(" ");
            script.AppendLine("O_Alert(id) = ");
            // connect[id] is set to 1 by the callee's pickup in T_Pickup, so the caller sees the
            // connection once both channel links still hold.
            script.AppendLine("\t       [chan[id]==partner[id] && connect[id]==1] callConnect.id.partner[id] -> O_Connected(id)");
            // ringOut frees the callee's channel only if it still points back at this caller, so
            // the callee's channel is left alone if it has already moved on.
            script.AppendLine("\t\t[] [chan[id]==partner[id] && connect[id]==0] ringOut.id{if (chan[partner[id]]==id) chan[partner[id]]=NIL; chan[id]=NIL;} -> Idle(id)");
            script.AppendLine("\t\t[] [chan[id]!= partner[id]] callStopped.id.partner[id] -> Idle(id)");
            script.AppendLine("\t\t[] [chan[id]==partner[id] && connect[id]!= 1 && connect[id] != 0] alertError.id -> ErrorState(id);");
            script.AppendLine(" ");
            script.AppendLine("O_Connected(id) =");
            script.AppendLine("\t       [connect[id]==1 && connect[partner[id]]==1] keepTalking.id.partner[id] -> O_Connected(id)");
            // The tau step clears both connect flags before stopTalking. The other side's
            // keepTalking guard then fails, which ends the conversation for both users.
            script.AppendLine("\t\t[] tau{connect[id]=0;connect[partner[id]]=0;} -> stopTalking.id.partner[id] -> Idle(id)");
            script.AppendLine("\t\t[] stopTalking.id.partner[id] -> Idle(id);");
            script.AppendLine(" ");
            script.AppendLine("T_Alert(id) = case {");
            // In T_Alert the callee rechecks the caller's channel. If it has changed, the call is
            // dropped with partnerBusy. If it still points here, the callee moves on to pickup.
            script.AppendLine("\tchan[partner[id]]!=id: //partner calls others before id can establish connection");
            script.AppendLine("\t\tpartnerBusy.id.partner[id] -> Idle(id)");
            script.AppendLine("\u3000");
            script.AppendLine("\tchan[partner[id]]==id: //partner is still calling id -> pickup");
            script.AppendLine("\t\tpartnerReady.id.partner[id] -> T_Pickup(id)");
            script.AppendLine("\u3000");
            script.AppendLine("\tdefault: //some errors?");
            script.AppendLine("\t\terrorT_Alert.id -> ErrorState(id)");
            script.AppendLine("\t};");
            script.AppendLine("\u3000");
            script.AppendLine("T_Pickup(id) = ");
            // Pickup sets connect for both users at once, and this is the value the caller's
            // O_Alert waits for. The other branch returns to Idle without any visible event.
            script.AppendLine("\t   [chan[partner[id]]==id] pickup.id.partner[id]{");
            script.AppendLine("\t   \t\t\t\t\t\t\tdev[id]=0; connect[partner[id]]=1; connect[id]=1;");
            script.AppendLine("\t\t\t\t\t\t\t   } -> T_Connected(id)");
            script.AppendLine("\t[] [chan[partner[id]]==NIL || chan[partner[id]]!=id] Idle(id);");
            script.AppendLine("\u3000");
            script.AppendLine("T_Connected(id) = ");
            // The callee's talking events name the caller first (partner, id), which matches the
            // caller's keepTalking.id.partner labels for the same call.
            script.AppendLine("\t\t[connect[id]==1 && connect[partner[id]]==1]keepTalking.partner[id].id -> T_Connected(id)");
            script.AppendLine("\t\t[] stopTalking.partner[id].id -> Idle(id)");
            script.AppendLine("\t\t[] tau{connect[id]=0;connect[partner[id]]=0;} -> stopTalking.partner[id].id -> Idle(id);");
            // ErrorState is reached only through the default branches. The assertion on error
            // below checks that none of them is ever taken.
            script.AppendLine("ErrorState(id) = error -> Stop; //some errors happend?");
            script.AppendLine("\u3000");
            script.AppendLine("//=== Verification of basic services ===");
            // The first two assertions cover the basic services: no deadlock, and the error event
            // never occurs.
            script.AppendLine("#assert System deadlockfree; //System will not be halted");
            script.AppendLine("#assert System |= [](!error);");
            script.AppendLine("\u3000");
            script.AppendLine("/*");
            script.AppendLine("** Property 1: A connection between two users is possible");
            script.AppendLine("** pickup.1.0 is the event that user 1 pick up the phone dialed by user 0. ");
            script.AppendLine("** The assertion means that user 1 will never pick up the phone dialed by user 0. ");
            script.AppendLine("** This assertion should be invalid, with a witness trace demonstrating that");
            script.AppendLine("** user 1 will pick up phone dialed by user 0, i.e. connection between 0 and 1 is possible. ");
            script.AppendLine("**/");
            // This assertion and the next are paired. The first claims pickup.1.0 never happens,
            // and the second claims it eventually happens.
            script.AppendLine("#assert System |= [](!pickup.1.0);");
            script.AppendLine("#assert System |= <> pickup.1.0;");
            script.AppendLine(" ");
            script.AppendLine("/* ");
            script.AppendLine("** Property 2: If you dial yourself, then you receive the engaged tone before returning to the idle state");
            script.AppendLine("** dial.0.0 is the event user 0 dials to himself, soundBusy.0 is the event user 0 hears busy tone (engaged), ");
            script.AppendLine("** and goIdle.0 is the event user 0 goes back to Idle state. ");
            script.AppendLine("** The assertion means that if user 0 dials to himself, then he must hear engaged tone before returning to idle. ");
            script.AppendLine("**/");
            // The R operator demands that soundBusy.0 occurs before idle.0 can occur after a
            // self-dial. This matches the selfCall branch leading to CallBusy.
            script.AppendLine("#assert System |= []( dial.0.0 -> (soundBusy.0 R (!idle.0) ) ) ; ");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 3a: Busy tone or ringing tone will directly follow calling");
            script.AppendLine("** makeCall.0 is the event user 0 makes a call (to any partner), ");
            script.AppendLine("** soundBusy.0 is the event user 0 hears busy tone, ");
            script.AppendLine("** and ringPartner.0 is the event user 0 starts calling other side (thus hear ringing tone). ");
            script.AppendLine("** The assertion means that whenever user 0 makes a call, he must hear either busy tone or ringing tone before any next major event. ");
            script.AppendLine("** The “directly” in the property specification does not equal to the “X” (next) in LTL logic because in our model, ");
            script.AppendLine("** there are other events in between. Here we translate it as before any next major event (ringOut.0, callConnect.0, goIdle.0).");
            script.AppendLine("**/");
            // makeCall.0 must be followed by soundBusy.0 or ringPartner.0 before idle, callConnect
            // or ringOut. An invalid number gives soundInvalid.0 instead, which 3b adds.
            script.AppendLine("#assert System |= [](makeCall.0 -> (soundBusy.0 || ringPartner.0) ");
            script.AppendLine("\t\t\tR (!idle.0 && !callConnect.0 && !ringOut.0) );");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 3b: Busy tone or ringing tone or invalid tone will directly follow calling");
            script.AppendLine("** Interestingly, Property 3a is invalid because the specification forgets to consider the scenario user 0 dials an invalid number. ");
            script.AppendLine("*/");
            script.AppendLine("#assert System |= [](makeCall.0 -> (soundBusy.0 || ringPartner.0 || soundInvalid.0) ");
            script.AppendLine("\t\t\tR (!idle.0 && !callConnect.0 && !ringOut.0) );");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 4: The dialed number is the same as the number of the connection attempt.");
            script.AppendLine("** dialed01 is the condition that user 0 has dialed user 1, ");
            script.AppendLine("** and doCall.0.1 is the event which user 0 attempts to call user 1. ");
            script.AppendLine("** The assertion means in all traces, if user 0 attempts to call user 1, then user 0 must have dialed user 1.");
            script.AppendLine("**/");
            // dialNum[0] is set when makeCall fires and is left unchanged by forwarding. A
            // doCall.0.1 reached through CFU or CFB from another dialled user is checked against
            // the original number.
            script.AppendLine("#define dialed01 (dialNum[0]==1);");
            script.AppendLine("#assert System |= []( doCall.0.1 -> dialed01 );");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 5: If you dial a busy number, then either the busy line is cleared before a call is attempted, ");
            script.AppendLine("** \t\t\t   or you will hear the engaged tone before returning to the idle state.");
            script.AppendLine("** dial.0.1 is event user 0 dials user 1. rcvReady is the condition that user 1 is ready to receive call.");
            script.AppendLine("** makeCall.0 is user 0 starts making call. soundBusy.0 is event  user 0 receives busy signal. ");
            script.AppendLine("** goIdle.0 is event user 0 goes back to idle. ");
            script.AppendLine("** The assertion means that if user 0 dials user 1, then either user 1 is ready to receive call before user 0 starts making call, ");
            script.AppendLine("** or user 0 will hear busy signal before he goes back to idle. ");
            script.AppendLine("**/");
            // rcvReady reads the channel of whoever user 0 currently targets through partner[0],
            // not a fixed user 1.
            script.AppendLine("#define rcvReady (chan[partner[0]]==NIL);");
            script.AppendLine("#assert System |= [] ( dial.0.1 ->( (rcvReady R (!makeCall.0) )");
            script.AppendLine("\t\t\t\t\t\t\t\t\t\t|| (soundBusy.0 R (!idle.0) ) ) );");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 6: You cannot make a call without having just dialed a number.");
            script.AppendLine("** justDialed is the condition that user 0 has just dialed a number. ");
            script.AppendLine("** The flag justDial[id] is set to 1 immediated after event dial.id.*, ");
            script.AppendLine("** and is cleared just after the next makeCall.id event. ");
            script.AppendLine("** The assertion means whenever user 0 starts making a call, then event dial.0.* have just happened, ");
            script.AppendLine("** as indicated by the flag justDial[0]==1. ");
            script.AppendLine("**/");
            // Both users 0 and 1 are checked in one assertion, each against its own justDial flag.
            script.AppendLine("#define justDialed0 justDial[0]==1;");
            script.AppendLine("#define justDialed1 justDial[1]==1;");
            script.AppendLine("#assert System |= []( (makeCall.0 -> justDialed0) && (makeCall.1 -> justDialed1) );");
            script.AppendLine(" ");
            script.AppendLine("//=== Verification of advanced features ===");
            script.AppendLine("/*");
            script.AppendLine("** Property 7: Call Forward Unconditional CFU: ");
            script.AppendLine("** \t\t\t   If user i rings user j then a connection between i and k will be attempted before user i hangs up");
            script.AppendLine("** To verify the property, we initialize systemCFU having CFU[1]=2 and performs verification on that system. ");
            script.AppendLine("** The first assertion means if call forward unconditional of user 1 is set to user 2, then in all traces, if user 0 dials user 1 (event dial.0.1), ");
            script.AppendLine("** then user 0 will call user 2 (event docall.0.2) before user 0 can goes back to idle (event goIdle.0). ");
            script.AppendLine("** The second assertion is to check in all traces, user 0 will not connect to user 1 to make sure the CFU works.");
            script.AppendLine("**/");
            // Each feature variant is System() preceded by one init event that sets a single array
            // entry. All other arrays keep the defaults declared above.
            script.AppendLine("SystemCFU = initCFU{CFU[1]=2;} -> System();");
            script.AppendLine("#assert SystemCFU |= [] (dial.0.1 -> (doCall.0.2 R (!idle.0)) );");
            script.AppendLine("#assert SystemCFU |= ([] !callConnect.0.1);");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 8: Call Forward when Busy CFB: ");
            script.AppendLine("** \t\t\t   If user i rings user j when j is busy then a connection between i and k will be attempted before user i hangs up.");
            script.AppendLine("** We verify the property in a system initialized with CFB[1]=2 (if user 1 is busy then forward to user 2). ");
            script.AppendLine("** The assertion means in all traces, whenever user 0 dials user 1 (dial.0.1) and user 1 is busy (Busy1), ");
            script.AppendLine("** then user 0 will not go back to idle before he have dialed user 2. Because the system is symmetric, similar assertions hold for other users.");
            script.AppendLine("**/");
            script.AppendLine("SystemCFB = initCFB{CFB[1]=2;} -> System();");
            // Busy1 counts user 1 as busy when its channel holds someone other than user 0. A
            // channel already linked to user 0 is excluded.
            script.AppendLine("#define Busy1 chan[1]!=NIL && chan[1]!=0;");
            script.AppendLine("#assert SystemCFB |= []( (dial.0.1 && Busy1)->(doCall.0.2 R (!idle.0)) );");
            script.AppendLine(" ");
            script.AppendLine("/* ");
            script.AppendLine("** Property 9: Originating Call Screening OCS: ");
            script.AppendLine("** \t\t\t   No connection originate from user i to user j is possible");
            script.AppendLine("** The assertion means that the event doCall.0.1 (user 0 calls user 1) will never happen, ");
            script.AppendLine("** for a system where OCS screen list of user 0 has user 1. ");
            script.AppendLine("** Because the system is symmetric, similar assertions hold for other users.");
            script.AppendLine("**/");
            // With OCS[0]=1, the guard partner[id]!=OCS[id] blocks user 0 at Calling whether 1 was
            // dialled directly or reached through forwarding.
            script.AppendLine("SystemOCS = initOCS{OCS[0]=1;} -> System();");
            script.AppendLine("#assert SystemOCS |= []!doCall.0.1;");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 10: Originating Dial Screening ODS: User i may not dial user j");
            script.AppendLine("** The assertion means that the event dial.0.1 (user 0 dials user 1) will never happen, ");
            script.AppendLine("** for a system where ODS screen list of user 0 has user 1. ");
            script.AppendLine("**/");
            // With ODS[0]=1, Dialing replaces dial.0.1 with forbidCall, so the dial event itself
            // never occurs.
            script.AppendLine("SystemODS = initODS{ODS[0]=1;} -> System();");
            script.AppendLine("#assert SystemODS |= []!dial.0.1;");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 11: Terminating Call Screening TCS: No connection from user j to user i is possible");
            script.AppendLine("** The assertion means that the event t_alert.0.1 (user 0 responses to call from user 1) will never happen, ");
            script.AppendLine("** for a system where TCS screen list of user 0 has user 1. Because the system is symmetric, similar assertions hold for other users.");
            script.AppendLine("**/");
            // With TCS[0]=1, Answer's first case routes a call from user 1 to ignoreCall, so user
            // 0 never reaches t_alert.0.1.
            script.AppendLine("SystemTCS = initTCS{TCS[0]=1;} -> System();");
            script.AppendLine("#assert SystemTCS |= []!t_alert.0.1;");
            script.AppendLine(" ");
            script.AppendLine("/*");
            script.AppendLine("** Property 12: Ring Back When Free RBWF: ");
            script.AppendLine("** \t\t\t\tIt is possible for an attempted call from i to j to eventually result in a successful call from j to i (without j ever dialing i).");
            script.AppendLine("**/");
            // Only user 1 subscribes to RBWF. User 0 calling a busy user 1 records lastCall[1]=0,
            // which enables ringback.1.0.
            script.AppendLine("SystemRBWF = initRBWF{RBWF[1]=1;} -> System();");
            script.AppendLine("/*");
            script.AppendLine("** This assertion is to make sure that the RBWF modeling is correct, ");
            script.AppendLine("** that is, event ringback.1.0 (user 1 rings back user 0 if user 1 has RBWF feature) happens. ");
            script.AppendLine("** The assertion means ringback.1.0 does not happen, it should be invalid and OBLAVIK verifier would generate a witness trace where ringback.1.0 happens.");
            script.AppendLine("**/");
            script.AppendLine("#assert SystemRBWF |= []!ringback.1.0;");
            // dialed10 tests dialNum[1], which the ringback path leaves at NIL after idle.1 resets
            // it.
            script.AppendLine("#define dialed10 dialNum[1]==0;");
            script.AppendLine("/*");
            script.AppendLine("** This assertion is means that whenever dial.0.1 happens,  after that if user 1 calls user 0, then user 1 must have dialed user 0 (event dial10). ");
            script.AppendLine("** This assertion should be invalid and the OBLAVIK should generate witness trace ");
            script.AppendLine("** where user 1 calls user 0 but user 1 has not dialed user 0 because user 1 is using the ring back feature (event ringback.1.0).");
            script.AppendLine("**/");
            script.AppendLine("#assert SystemRBWF |= [](dial.0.1 -> [](callConnect.1.0 -> dialed10)) ;");

            // The finished script is returned as one string, with the line breaks added by each
            // AppendLine.
            return script.ToString();
        }
    }
}
