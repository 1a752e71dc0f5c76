/*
 * Builds and returns the source of a concurrent telephone-service model as one string, written in
 * a process-algebra modelling language and followed by temporal-logic assertions to check against
 * it. TelecomServiceSystem appends fixed text to a StringBuilder, section by section: a header,
 * constants derived from num, shared arrays, one process definition per call state, and then
 * assertions together with feature-specific variants of the system. Only the constants and the
 * alphabet list change with num. GetAlphabet builds the alphabet from every ordered pair of
 * distinct user ids. No state survives between calls, because each call fills a new StringBuilder.
 */
using System;
using System.Linq;
using System.Text;

namespace OBLAVIK.CSP.Ultility.Examples
{
    public partial class ExamplesForBDD
    {
        /// <summary>
        /// Returns the model text for num users. num only feeds the four #define lines and
        /// GetAlphabet. Every process and assertion line is fixed text, so the assertions that name
        /// users 0, 1 and 2 are emitted whatever num is.
        /// </summary>
        public static string TelecomServiceSystem(int num)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("//=== Telecommunication Service System ===");
            sb.AppendLine("/*");
            sb.AppendLine("The telecommunication service system models the interaction between concurrent clients (users) according to ");
            sb.AppendLine("the designed communication protocol as specified by the system. ");
            sb.AppendLine("Apart from the basic services, users can incrementally request new features to the system.");
            sb.AppendLine("The complex of interaction between users, and the incremental adding new features to the system may lead to ");
            sb.AppendLine("unpredictable and undesirable results. Some new features may conflict with each other, or hinder the basic services. ");
            sb.AppendLine("This model reflects the high-level design of the system, the interaction between users and the compatibility of new features. ");
            sb.AppendLine("We also use model-checking techniques to verify if all system requirements are satisfied.");
            sb.AppendLine("*/");
            sb.AppendLine(" ");


            // Worked example for num=3: NoOfUsers is 3, NoOfChannels is 5, NIL is 4 and
            // INVALID_USER is 3. Real user ids run from 0 to 2, so NIL and INVALID_USER sit just
            // past the last real user. Arrays of length NoOfChannels therefore accept every index
            // from 0 up to NIL.
            sb.AppendLine("//Constant parameter");
            sb.AppendLine("#define NoOfUsers  \t\t" + num + ";");
            sb.AppendLine("#define NoOfChannels \t" + (num + 2) + "; // = NoOfUsers+2");
            sb.AppendLine("#define NIL \t\t\t" + (num + 1) + "; // = NoOfUsers+1");
            // INVALID_USER equals NoOfUsers, the one extra value that Dialing's callId range
            // 0..NoOfUsers can pick. That is how a call to an unobtainable number enters the
            // model.
            sb.AppendLine("#define INVALID_USER \t" + num + "; // = NoOfUsers");
            sb.AppendLine(" ");

            sb.AppendLine("//Model variables");
            // Every per-user array starts filled with NIL, 0 or 1. So each user begins idle, with
            // no incoming call, a ready device and no feature subscribed. The System variants
            // further down overwrite a single entry before the users start.
            sb.AppendLine("var partner=[NIL(NoOfChannels)]; \t//Partner[i]=k: i is connecting with k, NIL: i is free (idle)");
            sb.AppendLine("var chan=[NIL(NoOfChannels)];\t \t//Chan[i]= NIL: no incoming call, k: user k is calling");
            sb.AppendLine("var connect=[0(NoOfChannels)];\t\t//connect[i]= 1: i is connected to other side, 0: not connected");
            sb.AppendLine("var dev=[1(NoOfChannels)];\t\t\t//Dev[i]= 0: device busy, 1: device ready");
            sb.AppendLine("var CFU:{0..NIL}=[NIL(NoOfChannels)];\t\t//CFU[i] = NIL:i not subscribe, k: unconditionally forward to k");
            sb.AppendLine("var CFB:{0..NIL}=[NIL(NoOfChannels)];\t\t//CFB[i] = NIL:i not subscribe, k: forward to k if i is busy");
            // RBWF is a 0/1 flag, unlike the forwarding arrays, which hold a target id. lastCall
            // is written by Calling when a busy RBWF subscriber is rung, and Idle consumes it for
            // a ring back.
            sb.AppendLine("var RBWF:{0..NIL}=[0(NoOfChannels)];\t\t\t//RBWF[i] = 0:i not subscribe, 1:i subscribe");
            sb.AppendLine("var lastCall:{0..NIL}=[NIL(NoOfChannels)];\t//lastCall[i] = NIL: no last call, k: last call from user k");
            sb.AppendLine(" ");

            sb.AppendLine("//The screen list can be implemented using hashtable, for modeling & vefication 1 number is enough");
            // Each screen holds at most one user id and is checked by equality against the partner
            // or dialled id. Because NIL is larger than every real user id, the initial value
            // screens nobody.
            sb.AppendLine("var OCS:{0..NIL}=[NIL(NoOfChannels)];\t\t//OCS[i] = NIL:i not subscribe, k: k is screened");
            sb.AppendLine("var ODS:{0..NIL}=[NIL(NoOfChannels)];\t\t//ODS[i] = NIL:i not subscribe, k: k is screened");
            sb.AppendLine("var TCS:{0..NIL}=[NIL(NoOfChannels)];\t\t//TCS[i] = NIL:i not subscribe, k: k is screened");
            sb.AppendLine(" ");

            sb.AppendLine("//Verification variables");
            // These two arrays are sized NoOfUsers rather than NoOfChannels. They are written only
            // in Dialing and Calling and read only by the assertions, so they do not steer the
            // protocol.
            sb.AppendLine("var dialNum=[NIL(NoOfUsers)];\t//dialNum[i]= k: i dials number k (originally)");
            sb.AppendLine("var justDial=[0(NoOfUsers)];\t\t//justDial[i]= 0: not just 1: just dial");
            sb.AppendLine(" ");

            // System is the parallel composition of one Idle process per user id. Each feature
            // variant prefixes a single init event to System() instead of changing it.
            sb.AppendLine("System() = (User());");
            sb.AppendLine("User() = ||id:{0..NoOfUsers-1}@(Idle(id));\t//all users start Idle");
            // The alphabet lists keepTalking and stopTalking for each ordered pair of distinct
            // users. A caller in O_Connected and a callee in T_Connected produce the same event
            // name, caller id first, for the same call.
            sb.Append("#alphabet Idle {");
            // No separator is written around the list, because GetAlphabet places its own commas
            // and strips the last one.
            sb.Append( GetAlphabet(num)); 
            sb.Append("};");
            sb.AppendLine(" ");

            sb.AppendLine("//process(id) must not write to variable belong to other process");
            sb.AppendLine("Idle(id) = ");
            // Every return to Idle resets this user's channel, partner, device, connection flag
            // and dialled number, so nothing from an earlier call path carries over. lastCall and
            // the feature arrays are not reset here, which lets a stored ring-back target outlive
            // the call that set it.
            sb.AppendLine("\tidle.id{chan[id]=NIL; partner[id]=NIL; dev[id]=1; connect[id]=0; dialNum[id]=NIL; } -> ");
            // The guards choose the branch. A free channel lets the user dial. A channel holding a
            // caller id lets the user answer. An RBWF subscriber with a stored last caller can
            // ring back, unless that caller equals their ODS entry.
            sb.AppendLine("\t   ([chan[id]== NIL] dialing.id{dev[id]=0;} -> Dialing(id)");
            sb.AppendLine("\t[] [chan[id]>= 0 && chan[id] != NIL] answerCall.id{partner[id]=chan[id]; dev[id]=0;} -> Answer(id)");
            sb.AppendLine("\t//RBWF feature, reply last call");
            sb.AppendLine("\t[] [RBWF[id]==1 && lastCall[id]!=NIL] if (lastCall[id]!=ODS[id]) {");
            // Ring back copies lastCall into partner and clears lastCall, so one stored caller
            // gives at most one ring back. It then enters Calling directly, skipping dial and
            // makeCall, which leaves dialNum at NIL for this user.
            sb.AppendLine("\t\t\t\t\t\t\t\t\t\t\tringback.id.lastCall[id]{partner[id]=lastCall[id];lastCall[id]=NIL;");
            sb.AppendLine("\t\t\t\t\t\t\t\t\t\t  } -> Calling(id)");
            sb.AppendLine("\t \t\t}else {forbidCall.id -> Idle(id)}");
            sb.AppendLine("\t\t);");
            sb.AppendLine("\u3000");

            // Answer runs after answerCall has copied the caller id from chan into partner. Cases
            // are tried in order. A caller equal to the TCS entry is ignored, and the caller's
            // channel is cleared only if it still points here. A caller still waiting leads to
            // T_Alert. Otherwise the caller has moved on and this user returns to Idle.
            sb.AppendLine("Answer(id) = case{");
            sb.AppendLine("\tpartner[id]==TCS[id]:");
            sb.AppendLine(" \t\tignoreCall.id{if (chan[partner[id]]==id) chan[partner[id]]=NIL;} -> Idle(id)");
            sb.AppendLine(" ");
            sb.AppendLine("\tchan[partner[id]]==id: //partner[id] is waiting");
            sb.AppendLine("\t\tt_alert.id.partner[id] -> T_Alert(id)");
            sb.AppendLine(" ");
            sb.AppendLine("\tdefault: //chan[partner[id]]!= id -> partner[id] has changed dial number");
            sb.AppendLine("\t\tpartnerChanged.id.partner[id] -> Idle(id)");
            sb.AppendLine("};");
            sb.AppendLine(" ");

            sb.AppendLine("Dialing(id) = ");
            sb.AppendLine("\tnoCall.id -> Idle(id)");
            sb.AppendLine("\t[]");
            // callId ranges over 0..NoOfUsers, so it includes INVALID_USER: with num=3, callId 3
            // is the unobtainable number. The ODS test comes before the dial event, so
            // dial.id.callId never occurs for a screened number. Property 10 relies on this.
            sb.AppendLine("\t([] callId:{0..NoOfUsers}@( ");
            sb.AppendLine("\t\tif (callId!=ODS[id]) {");
            // justDial is set at dial and cleared in Calling at doCall or forbidCall. makeCall
            // therefore always sees it as 1, which is what Property 6 checks.
            sb.AppendLine("\t\t\tdial.id.callId{justDial[id]=1;} ->");
            // dialNum keeps the number originally dialled, even after forwarding later rewrites
            // partner. Property 4 compares the doCall target against it.
            sb.AppendLine("\t\t\tmakeCall.id{partner[id]=callId; dialNum[id]=callId; } -> Calling(id) ");
            sb.AppendLine("\t\t}else {");
            sb.AppendLine("\t\t\tforbidCall.id -> Idle(id)");
            sb.AppendLine("\t\t}");
            sb.AppendLine("\t));");
            sb.AppendLine(" ");

            sb.AppendLine("Calling(id) = ");
            // OCS is compared with the current partner on every entry to Calling, including
            // re-entries after a forward. A call forwarded to a screened user is therefore refused
            // as well.
            sb.AppendLine("if (partner[id]!=OCS[id]) {");
            sb.AppendLine("\tdoCall.id.partner[id]{justDial[id]=0;} -> ");
            // Case order matters. The self-call and invalid-user tests come before any feature
            // test, so those calls are never forwarded. CFU is tested before the channel state, so
            // unconditional forwarding wins over the busy cases.
            sb.AppendLine("\tcase {");
            sb.AppendLine("\t\tpartner[id]==id: //id call to itself");
            sb.AppendLine("\t\t\tselfCall.id -> CallBusy(id)");
            sb.AppendLine(" ");
            sb.AppendLine("\t\tpartner[id]==INVALID_USER: //id call to unobtainable user");
            sb.AppendLine("\t\t\tinvalidCall.id -> CallUnobtainable(id)");
            sb.AppendLine(" ");
            // Forwarding rewrites partner and re-enters Calling, following a chain of CFU entries
            // one forwardCall at a time. With CFU[1]=2, a call to 1 produces doCall.0.1, then
            // forwardCall.1.2, then doCall.0.2.
            sb.AppendLine("\t\tCFU[partner[id]] !=\tNIL: //partner[id] has CFU add-on");
            sb.AppendLine("\t\t\t\tforwardCall.partner[id].CFU[partner[id]]{");
            sb.AppendLine("\t\t\t\t\tpartner[id]=CFU[partner[id]];");
            sb.AppendLine("\t\t\t\t} -> Calling(id)");
            sb.AppendLine(" ");
            sb.AppendLine("\t\tchan[partner[id]]==NIL: //partner channel is free");
            sb.AppendLine("\t\t\tringPartner.id{");
            // Both channels are written here. The callee's chan gets the caller id, which Idle's
            // answer guard and Answer look for. The caller's chan gets the callee id, which
            // O_Alert compares with partner.
            sb.AppendLine("\t\t\t\tchan[partner[id]]=id; chan[id]=partner[id];}");
            sb.AppendLine("\t\t\t-> O_Alert(id)");
            sb.AppendLine(" ");
            // When the callee's channel is busy and it has no CFB entry, the caller hears busy. If
            // the callee subscribes to RBWF, the caller's id is also stored in lastCall[callee]
            // for a later ring back.
            sb.AppendLine("\t\tchan[partner[id]]!=NIL && CFB[partner[id]]==NIL: ");
            sb.AppendLine("\t\t\t//partner channel is busy, no CFB add-on");
            sb.AppendLine("\t\t\t\tif (RBWF[partner[id]]==0) { ");
            sb.AppendLine("\t\t\t\t\t//partner does not have RBWF add-on");
            sb.AppendLine("\t\t\t\t\tbusyPartner.id -> CallBusy(id)");
            sb.AppendLine("\t\t\t\t} else { //partner has RBWF add-on");
            sb.AppendLine("\t\t\t\t\tbusyPartner.id{lastCall[partner[id]]=id;} -> CallBusy(id)");
            sb.AppendLine("\t\t\t\t}");
            sb.AppendLine(" ");
            // With a CFB entry, a busy callee forwards the call the same way CFU does, by
            // rewriting partner and re-entering Calling. SystemCFB uses CFB[1]=2.
            sb.AppendLine("\t\tchan[partner[id]]!=NIL && CFB[partner[id]]!=NIL: ");
            sb.AppendLine("\t\t\t//partner channel is busy, has CFB add-on");
            sb.AppendLine("\t\t\t\tforwardCall.partner[id].CFB[partner[id]]{");
            sb.AppendLine("\t\t\t\t\tpartner[id]=CFB[partner[id]];");
            sb.AppendLine("\t\t\t\t} -> Calling(id)");
            sb.AppendLine(" ");
            // The three chan/CFB cases above cover every combination of NIL and non-NIL, so this
            // branch is reached only if none matches. Reaching it would produce the error event
            // that the [](!error) assertion rules out.
            sb.AppendLine("\t\tdefault:");
            sb.AppendLine("\t\t\terrorCall.id -> ErrorState(id)");
            sb.AppendLine("\t}");
            sb.AppendLine("}else{");
            sb.AppendLine("\tforbidCall.id{justDial[id]=0;} -> Idle(id)");
            sb.AppendLine("};");
            sb.AppendLine(" ");

            // Both tone states emit their tone and go straight back to Idle. Properties 2, 3b and
            // 5 look for exactly these events before idle.
            sb.AppendLine("CallBusy(id) = //id receives busy signal");
            sb.AppendLine("\tsoundBusy.id -> Idle(id);");
            sb.AppendLine(" ");
            sb.AppendLine("CallUnobtainable(id) = //id calls to unobtainable user");
            sb.AppendLine("\tsoundInvalid.id -> Idle(id);");
            sb.AppendLine(" ");

            sb.AppendLine("O_Alert(id) = ");
            // The caller waits here after ringing, and connect[id] becomes 1 only through the
            // callee's pickup in T_Pickup. If chan[id] still names the partner, a connected flag
            // leads to O_Connected, while an unset flag allows a ring out that clears the callee's
            // channel only if it still points here. If chan[id] names someone else, the call has
            // stopped. The last branch covers flag values other than 0 and 1.
            sb.AppendLine("\t       [chan[id]==partner[id] && connect[id]==1] callConnect.id.partner[id] -> O_Connected(id)");
            sb.AppendLine("\t\t[] [chan[id]==partner[id] && connect[id]==0] ringOut.id{if (chan[partner[id]]==id) chan[partner[id]]=NIL; chan[id]=NIL;} -> Idle(id)");
            sb.AppendLine("\t\t[] [chan[id]!= partner[id]] callStopped.id.partner[id] -> Idle(id)");
            sb.AppendLine("\t\t[] [chan[id]==partner[id] && connect[id]!= 1 && connect[id] != 0] alertError.id -> ErrorState(id);");
            sb.AppendLine(" ");

            sb.AppendLine("O_Connected(id) =");
            // keepTalking is allowed only while both connect flags are 1. The tau step clears both
            // flags without a visible event and then emits stopTalking, so either side can end the
            // call. The other side's keepTalking guard then fails, and it can only take
            // stopTalking.
            sb.AppendLine("\t       [connect[id]==1 && connect[partner[id]]==1] keepTalking.id.partner[id] -> O_Connected(id)");
            sb.AppendLine("\t\t[] tau{connect[id]=0;connect[partner[id]]=0;} -> stopTalking.id.partner[id] -> Idle(id)");
            sb.AppendLine("\t\t[] stopTalking.id.partner[id] -> Idle(id);");
            sb.AppendLine(" ");


            // The callee runs T_Alert after t_alert. If the caller's channel no longer points to
            // this user, the caller has turned to another call, and the callee goes back to Idle.
            // If it still points here, the callee moves on to pick up.
            sb.AppendLine("T_Alert(id) = case {");
            sb.AppendLine("\tchan[partner[id]]!=id: //partner calls others before id can establish connection");
            sb.AppendLine("\t\tpartnerBusy.id.partner[id] -> Idle(id)");
            sb.AppendLine("\u3000");

            sb.AppendLine("\tchan[partner[id]]==id: //partner is still calling id -> pickup");
            sb.AppendLine("\t\tpartnerReady.id.partner[id] -> T_Pickup(id)");
            sb.AppendLine("\u3000");

            sb.AppendLine("\tdefault: //some errors?");
            sb.AppendLine("\t\terrorT_Alert.id -> ErrorState(id)");
            sb.AppendLine("\t};");
            sb.AppendLine("\u3000");

            sb.AppendLine("T_Pickup(id) = ");
            // Pickup sets both connect flags, and the caller's O_Alert guard waits on exactly
            // that. If the caller's channel changed in the meantime, the second branch returns to
            // Idle without emitting an event.
            sb.AppendLine("\t   [chan[partner[id]]==id] pickup.id.partner[id]{");
            sb.AppendLine("\t   \t\t\t\t\t\t\tdev[id]=0; connect[partner[id]]=1; connect[id]=1;");
            sb.AppendLine("\t\t\t\t\t\t\t   } -> T_Connected(id)");
            sb.AppendLine("\t[] [chan[partner[id]]==NIL || chan[partner[id]]!=id] Idle(id);");
            sb.AppendLine("\u3000");

            sb.AppendLine("T_Connected(id) = ");
            // The event names put partner first because partner is the caller here. They then
            // match the id.partner names emitted by O_Connected for the same call.
            sb.AppendLine("\t\t[connect[id]==1 && connect[partner[id]]==1]keepTalking.partner[id].id -> T_Connected(id)");
            sb.AppendLine("\t\t[] stopTalking.partner[id].id -> Idle(id)");
            sb.AppendLine("\t\t[] tau{connect[id]=0;connect[partner[id]]=0;} -> stopTalking.partner[id].id -> Idle(id);");

            // ErrorState emits error and stops. The [](!error) assertion checks that no error
            // state is reachable.
            sb.AppendLine("ErrorState(id) = error -> Stop; //some errors happend?");
            sb.AppendLine("\u3000");

            sb.AppendLine("//=== Verification of basic services ===");
            // Both assertions range over every interleaving of the num user processes, so the
            // model's size grows with num.
            sb.AppendLine("#assert System deadlockfree; //System will not be halted");
            sb.AppendLine("#assert System |= [](!error);");
            sb.AppendLine("\u3000");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 1: A connection between two users is possible");
            sb.AppendLine("** pickup.1.0 is the event that user 1 pick up the phone dialed by user 0. ");
            sb.AppendLine("** The assertion means that user 1 will never pick up the phone dialed by user 0. ");
            sb.AppendLine("** This assertion should be invalid, with a witness trace demonstrating that");
            sb.AppendLine("** user 1 will pick up phone dialed by user 0, i.e. connection between 0 and 1 is possible. ");
            sb.AppendLine("**/");
            // The first assertion is expected to fail and produce a trace containing pickup.1.0.
            // The second states the same reachability positively.
            sb.AppendLine("#assert System |= [](!pickup.1.0);");
            sb.AppendLine("#assert System |= <> pickup.1.0;");
            sb.AppendLine(" ");

            sb.AppendLine("/* ");
            sb.AppendLine("** Property 2: If you dial yourself, then you receive the engaged tone before returning to the idle state");
            sb.AppendLine("** dial.0.0 is the event user 0 dials to himself, soundBusy.0 is the event user 0 hears busy tone (engaged), ");
            sb.AppendLine("** and goIdle.0 is the event user 0 goes back to Idle state. ");
            sb.AppendLine("** The assertion means that if user 0 dials to himself, then he must hear engaged tone before returning to idle. ");
            sb.AppendLine("**/");
            // R is the temporal release operator. Here it means idle.0 cannot occur before or
            // together with soundBusy.0, so after dial.0.0 the busy tone comes first.
            sb.AppendLine("#assert System |= []( dial.0.0 -> (soundBusy.0 R (!idle.0) ) ) ; ");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 3a: Busy tone or ringing tone will directly follow calling");
            sb.AppendLine("** makeCall.0 is the event user 0 makes a call (to any partner), ");
            sb.AppendLine("** soundBusy.0 is the event user 0 hears busy tone, ");
            sb.AppendLine("** and ringPartner.0 is the event user 0 starts calling other side (thus hear ringing tone). ");
            sb.AppendLine("** The assertion means that whenever user 0 makes a call, he must hear either busy tone or ringing tone before any next major event. ");
            sb.AppendLine("** The ¡°directly¡± in the property specification does not equal to the ¡°X¡± (next) in LTL logic because in our model, ");
            sb.AppendLine("** there are other events in between. Here we translate it as before any next major event (ringOut.0, callConnect.0, goIdle.0).");
            sb.AppendLine("**/");
            sb.AppendLine("#assert System |= [](makeCall.0 -> (soundBusy.0 || ringPartner.0) ");
            sb.AppendLine("\t\t\tR (!idle.0 && !callConnect.0 && !ringOut.0) );");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 3b: Busy tone or ringing tone or invalid tone will directly follow calling");
            sb.AppendLine("** Interestingly, Property 3a is invalid because the specification forgets to consider the scenario user 0 dials an invalid number. ");
            sb.AppendLine("*/");
            sb.AppendLine("#assert System |= [](makeCall.0 -> (soundBusy.0 || ringPartner.0 || soundInvalid.0) ");
            sb.AppendLine("\t\t\tR (!idle.0 && !callConnect.0 && !ringOut.0) );");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 4: The dialed number is the same as the number of the connection attempt.");
            sb.AppendLine("** dialed01 is the condition that user 0 has dialed user 1, ");
            sb.AppendLine("** and doCall.0.1 is the event which user 0 attempts to call user 1. ");
            sb.AppendLine("** The assertion means in all traces, if user 0 attempts to call user 1, then user 0 must have dialed user 1.");
            sb.AppendLine("**/");
            // dialNum[0] is set at makeCall, and doCall follows makeCall on the same path. A
            // doCall.0.1 can therefore be compared with the number the user actually dialled.
            sb.AppendLine("#define dialed01 (dialNum[0]==1);");
            sb.AppendLine("#assert System |= []( doCall.0.1 -> dialed01 );");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 5: If you dial a busy number, then either the busy line is cleared before a call is attempted, ");
            sb.AppendLine("** \t\t\t   or you will hear the engaged tone before returning to the idle state.");
            sb.AppendLine("** dial.0.1 is event user 0 dials user 1. rcvReady is the condition that user 1 is ready to receive call.");
            sb.AppendLine("** makeCall.0 is user 0 starts making call. soundBusy.0 is event  user 0 receives busy signal. ");
            sb.AppendLine("** goIdle.0 is event user 0 goes back to idle. ");
            sb.AppendLine("** The assertion means that if user 0 dials user 1, then either user 1 is ready to receive call before user 0 starts making call, ");
            sb.AppendLine("** or user 0 will hear busy signal before he goes back to idle. ");
            sb.AppendLine("**/");
            // rcvReady reads partner[0], which makeCall sets to the dialled id. Before makeCall
            // happens, partner[0] still holds the NIL value left by Idle.
            sb.AppendLine("#define rcvReady (chan[partner[0]]==NIL);");
            sb.AppendLine("#assert System |= [] ( dial.0.1 ->( (rcvReady R (!makeCall.0) )");
            sb.AppendLine("\t\t\t\t\t\t\t\t\t\t|| (soundBusy.0 R (!idle.0) ) ) );");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 6: You cannot make a call without having just dialed a number.");
            sb.AppendLine("** justDialed is the condition that user 0 has just dialed a number. ");
            sb.AppendLine("** The flag justDial[id] is set to 1 immediated after event dial.id.*, ");
            sb.AppendLine("** and is cleared just after the next makeCall.id event. ");
            sb.AppendLine("** The assertion means whenever user 0 starts making a call, then event dial.0.* have just happened, ");
            sb.AppendLine("** as indicated by the flag justDial[0]==1. ");
            sb.AppendLine("**/");
            sb.AppendLine("#define justDialed0 justDial[0]==1;");
            sb.AppendLine("#define justDialed1 justDial[1]==1;");
            sb.AppendLine("#assert System |= []( (makeCall.0 -> justDialed0) && (makeCall.1 -> justDialed1) );");
            sb.AppendLine(" ");

            sb.AppendLine("//=== Verification of advanced features ===");
            sb.AppendLine("/*");
            sb.AppendLine("** Property 7: Call Forward Unconditional CFU: ");
            sb.AppendLine("** \t\t\t   If user i rings user j then a connection between i and k will be attempted before user i hangs up");
            sb.AppendLine("** To verify the property, we initialize systemCFU having CFU[1]=2 and performs verification on that system. ");
            sb.AppendLine("** The first assertion means if call forward unconditional of user 1 is set to user 2, then in all traces, if user 0 dials user 1 (event dial.0.1), ");
            sb.AppendLine("** then user 0 will call user 2 (event docall.0.2) before user 0 can goes back to idle (event goIdle.0). ");
            sb.AppendLine("** The second assertion is to check in all traces, user 0 will not connect to user 1 to make sure the CFU works.");
            sb.AppendLine("**/");
            // Each variant sets one feature entry in a single init event and then runs the
            // unchanged System. The features are therefore checked one at a time against the same
            // protocol.
            sb.AppendLine("SystemCFU = initCFU{CFU[1]=2;} -> System();");
            sb.AppendLine("#assert SystemCFU |= [] (dial.0.1 -> (doCall.0.2 R (!idle.0)) );");
            sb.AppendLine("#assert SystemCFU |= ([] !callConnect.0.1);");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 8: Call Forward when Busy CFB: ");
            sb.AppendLine("** \t\t\t   If user i rings user j when j is busy then a connection between i and k will be attempted before user i hangs up.");
            sb.AppendLine("** We verify the property in a system initialized with CFB[1]=2 (if user 1 is busy then forward to user 2). ");
            sb.AppendLine("** The assertion means in all traces, whenever user 0 dials user 1 (dial.0.1) and user 1 is busy (Busy1), ");
            sb.AppendLine("** then user 0 will not go back to idle before he have dialed user 2. Because the system is symmetric, similar assertions hold for other users.");
            sb.AppendLine("**/");
            sb.AppendLine("SystemCFB = initCFB{CFB[1]=2;} -> System();");
            // Busy1 is true when user 1's channel holds any id other than NIL or 0, meaning user 1
            // is engaged with someone other than the caller.
            sb.AppendLine("#define Busy1 chan[1]!=NIL && chan[1]!=0;");
            sb.AppendLine("#assert SystemCFB |= []( (dial.0.1 && Busy1)->(doCall.0.2 R (!idle.0)) );");
            sb.AppendLine(" ");

            sb.AppendLine("/* ");
            sb.AppendLine("** Property 9: Originating Call Screening OCS: ");
            sb.AppendLine("** \t\t\t   No connection originate from user i to user j is possible");
            sb.AppendLine("** The assertion means that the event doCall.0.1 (user 0 calls user 1) will never happen, ");
            sb.AppendLine("** for a system where OCS screen list of user 0 has user 1. ");
            sb.AppendLine("** Because the system is symmetric, similar assertions hold for other users.");
            sb.AppendLine("**/");
            sb.AppendLine("SystemOCS = initOCS{OCS[0]=1;} -> System();");
            sb.AppendLine("#assert SystemOCS |= []!doCall.0.1;");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 10: Originating Dial Screening ODS: User i may not dial user j");
            sb.AppendLine("** The assertion means that the event dial.0.1 (user 0 dials user 1) will never happen, ");
            sb.AppendLine("** for a system where ODS screen list of user 0 has user 1. ");
            sb.AppendLine("**/");
            sb.AppendLine("SystemODS = initODS{ODS[0]=1;} -> System();");
            sb.AppendLine("#assert SystemODS |= []!dial.0.1;");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 11: Terminating Call Screening TCS: No connection from user j to user i is possible");
            sb.AppendLine("** The assertion means that the event t_alert.0.1 (user 0 responses to call from user 1) will never happen, ");
            sb.AppendLine("** for a system where TCS screen list of user 0 has user 1. Because the system is symmetric, similar assertions hold for other users.");
            sb.AppendLine("**/");
            sb.AppendLine("SystemTCS = initTCS{TCS[0]=1;} -> System();");
            sb.AppendLine("#assert SystemTCS |= []!t_alert.0.1;");
            sb.AppendLine(" ");

            sb.AppendLine("/*");
            sb.AppendLine("** Property 12: Ring Back When Free RBWF: ");
            sb.AppendLine("** \t\t\t\tIt is possible for an attempted call from i to j to eventually result in a successful call from j to i (without j ever dialing i).");
            sb.AppendLine("**/");
            sb.AppendLine("SystemRBWF = initRBWF{RBWF[1]=1;} -> System();");
            sb.AppendLine("/*");
            sb.AppendLine("** This assertion is to make sure that the RBWF modeling is correct, ");
            sb.AppendLine("** that is, event ringback.1.0 (user 1 rings back user 0 if user 1 has RBWF feature) happens. ");
            sb.AppendLine("** The assertion means ringback.1.0 does not happen, it should be invalid and OBLAVIK verifier would generate a witness trace where ringback.1.0 happens.");
            sb.AppendLine("**/");
            // This assertion is expected to fail. The counterexample trace then shows that
            // ringback.1.0 is reachable in SystemRBWF.
            sb.AppendLine("#assert SystemRBWF |= []!ringback.1.0;");
            sb.AppendLine("#define dialed10 dialNum[1]==0;");
            sb.AppendLine("/*");
            sb.AppendLine("** This assertion is means that whenever dial.0.1 happens,  after that if user 1 calls user 0, then user 1 must have dialed user 0 (event dial10). ");
            sb.AppendLine("** This assertion should be invalid and the OBLAVIK should generate witness trace ");
            sb.AppendLine("** where user 1 calls user 0 but user 1 has not dialed user 0 because user 1 is using the ring back feature (event ringback.1.0).");
            sb.AppendLine("**/");
            // The nested [] restricts the check to callConnect.1.0 events that come after
            // dial.0.1. dialed10 reads dialNum[1], which ringback never sets.
            sb.AppendLine("#assert SystemRBWF |= [](dial.0.1 -> [](callConnect.1.0 -> dialed10)) ;");


            return sb.ToString();
        }

        /// <summary>
        /// Returns a comma-separated list of keepTalking.i.j and stopTalking.i.j for every ordered
        /// pair of distinct ids below n, which is 2·n·(n−1) names. For n=2 it returns
        /// keepTalking.0.1,stopTalking.0.1,keepTalking.1.0,stopTalking.1.0. For n of 1 or less the
        /// loops add nothing and the result is empty.
        /// </summary>
        public static string GetAlphabet(int n)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    // Pairs with i equal to j are skipped. A self call goes to CallBusy in the
                    // model and never reaches the talking states.
                    if (i == j)
                    {
                        continue;
                    }
                    sb.Append("keepTalking." + i + "." + j + ",");
                    sb.Append("stopTalking." + i + "." + j + ",");
                }
            }
            // Each pair appends a trailing comma, so the final one is removed here. On an empty
            // builder, TrimEnd simply returns the empty string.
            return sb.ToString().TrimEnd(new char[] { ',' });
        }

    }
}
