/*
 * Builds, line by line, the source text of a CSP-style model of an SSL handshake and renegotiation
 * among a client, a server and a third party, and returns it as one string for other code to parse
 * and check. The text first declares the message enum, two channels and three global flags. It
 * then defines a process for each role, composes them into systems, and ends with a violation
 * condition and the assertions over it. Nothing is evaluated here; each call builds a fresh string
 * from the local StringBuilder.
 */
using System.Text;
using OBLAVIK.Common;


namespace OBLAVIK.CSP.Ultility.Examples
{
    public partial class ExamplesForBDD
    {   
        /*---------- The SSL example -----------*/
        public static string SSLExmaple()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("//=======================Model Details===========================");
            // Message kinds, party names and the two session keys all share one enum, so any of
            // them can be a field of a compound message such as client_server_key.Client.Hello.
            sb.AppendLine("enum{ServerHello,ServerCertificate,ServerKeyExchange,ServerCertificateRequest,");
            sb.AppendLine("        ServerHelloDone,ServerChangeCipherSpec,ServerFinished,HelloRequest,");
            sb.AppendLine("        Certificate,KeyExchange,CertificateVerify,ChangeCipherSpec,Finished,Hello,");
            sb.AppendLine("        Nobody, Client, Server, Attacker,");
            sb.AppendLine("        client_server_key, attacker_server_key};");
            sb.AppendLine("");
            // network has capacity 0, so a send on it can only happen together with a matching
            // receive.
            sb.AppendLine("channel network 0;");
            // attackerBuffer holds up to 3 messages; this is the only place where the third party
            // can store a message and replay it later.
            sb.AppendLine("channel attackerBuffer 3;");
            sb.AppendLine("");
            // All three flags start unset and are changed only by the clientconnected,
            // serverconnected and attackerconnected events below; the violation condition reads
            // them.
            sb.AppendLine("var client_connects = Nobody;");
            sb.AppendLine("var server_connects = Nobody;");
            sb.AppendLine("var attacker_server_connected = false;");
            sb.AppendLine("");
            sb.AppendLine("ClientProc() = ClientNegotiate();");
            sb.AppendLine("ClientNegotiate() = ");
            // In the first handshake, the client sends messages tagged with its own name and
            // accepts server messages that carry no key or sender.
            sb.AppendLine("   network!Client.Hello ->");
            sb.AppendLine("   network?ServerHello ->");
            sb.AppendLine("   network?ServerCertificate ->");
            sb.AppendLine("   network?ServerKeyExchange ->");
            sb.AppendLine("   network?ServerCertificateRequest ->");
            sb.AppendLine("   network?ServerHelloDone ->");
            sb.AppendLine("   network!Client.Certificate ->");
            sb.AppendLine("   network!Client.KeyExchange ->");
            sb.AppendLine("   network!Client.CertificateVerify ->");
            sb.AppendLine("   network!Client.ChangeCipherSpec ->");
            sb.AppendLine("   network!Client.Finished ->");
            sb.AppendLine("   network?ServerChangeCipherSpec ->");
            sb.AppendLine("   network?ServerFinished ->");
            // Sets client_connects to Server once the client has read ServerFinished.
            sb.AppendLine("   clientconnected{client_connects = Server} ->");
            sb.AppendLine("   ClientConnected();");
            sb.AppendLine("   ");
            // The client waits for a HelloRequest under client_server_key before it renegotiates,
            // and returns here after each renegotiation.
            sb.AppendLine("ClientConnected() = network?client_server_key.HelloRequest -> ClientReNegotiate();");
            sb.AppendLine("");
            // Repeats the handshake with every message prefixed by client_server_key, but does not
            // update any flag.
            sb.AppendLine("ClientReNegotiate() = ");
            sb.AppendLine("   network!client_server_key.Client.Hello ->");
            sb.AppendLine("   network?client_server_key.ServerHello ->");
            sb.AppendLine("   network?client_server_key.ServerCertificate ->");
            sb.AppendLine("   network?client_server_key.ServerKeyExchange ->");
            sb.AppendLine("   network?client_server_key.ServerCertificateRequest ->");
            sb.AppendLine("   network?client_server_key.ServerHelloDone ->");
            sb.AppendLine("   network!client_server_key.Client.Certificate ->");
            sb.AppendLine("   network!client_server_key.Client.KeyExchange ->");
            sb.AppendLine("   network!client_server_key.Client.CertificateVerify ->");
            sb.AppendLine("   network!client_server_key.Client.ChangeCipherSpec ->");
            sb.AppendLine("   network!client_server_key.Client.Finished ->");
            sb.AppendLine("   network?client_server_key.ServerChangeCipherSpec ->");
            sb.AppendLine("   network?client_server_key.ServerFinished ->");
            sb.AppendLine("   ClientConnected();");
            sb.AppendLine("");
            sb.AppendLine("ServerProc() = ServerNegotiate();");
            sb.AppendLine("ServerNegotiate() = ");
            // x binds to whoever sent Hello. Each later x.Certificate through x.Finished then
            // accepts only that same sender.
            sb.AppendLine("   network?x.Hello ->");
            sb.AppendLine("   network!ServerHello ->");
            sb.AppendLine("   network!ServerCertificate ->");
            sb.AppendLine("   network!ServerKeyExchange ->");
            sb.AppendLine("   network!ServerCertificateRequest ->");
            sb.AppendLine("   network!ServerHelloDone ->");
            sb.AppendLine("   network?x.Certificate ->");
            sb.AppendLine("   network?x.KeyExchange ->");
            sb.AppendLine("   network?x.CertificateVerify ->");
            sb.AppendLine("   network?x.ChangeCipherSpec ->");
            sb.AppendLine("   network?x.Finished ->");
            sb.AppendLine("   network!ServerChangeCipherSpec ->");
            sb.AppendLine("   network!ServerFinished ->");
            // Records the peer from the first handshake; for example, if Hello came as
            // Client.Hello, then server_connects becomes Client.
            sb.AppendLine("   serverconnected{server_connects = x} ->");
            sb.AppendLine("   ServerConnected(x);");
            sb.AppendLine("");
            // Chooses the renegotiation key from the peer: Client gets client_server_key, and any
            // other peer, Nobody included, gets attacker_server_key.
            sb.AppendLine("ServerConnected(x) =");
            sb.AppendLine("   if (x == Client) {");
            sb.AppendLine("       network!client_server_key.HelloRequest -> ServerReNegotiate(client_server_key)");
            sb.AppendLine("   }");
            sb.AppendLine("   else {");
            sb.AppendLine("       network!attacker_server_key.HelloRequest -> ServerReNegotiate(attacker_server_key)");
            sb.AppendLine("   };");
            sb.AppendLine("");
            sb.AppendLine("ServerReNegotiate(x) = ");
            // Here x is the session key and y binds to the sender named inside the keyed Hello, so
            // the renegotiated peer can differ from the peer of the first handshake.
            sb.AppendLine("   network?x.y.Hello ->");
            sb.AppendLine("   network!x.ServerHello ->");
            sb.AppendLine("   network!x.ServerCertificate ->");
            sb.AppendLine("   network!x.ServerKeyExchange ->");
            sb.AppendLine("   network!x.ServerCertificateRequest ->");
            sb.AppendLine("   network!x.ServerHelloDone ->");
            sb.AppendLine("   network?x.y.Certificate ->");
            sb.AppendLine("   network?x.y.KeyExchange ->");
            sb.AppendLine("   network?x.y.CertificateVerify ->");
            sb.AppendLine("   network?x.y.ChangeCipherSpec ->");
            sb.AppendLine("   network?x.y.Finished ->");
            sb.AppendLine("   network!x.ServerChangeCipherSpec ->");
            sb.AppendLine("   network!x.ServerFinished ->");
            // Overwrites server_connects with the renegotiated sender y, and ServerConnected(y)
            // then picks the next key from that sender.
            sb.AppendLine("   serverconnected{server_connects = y} ->");
            sb.AppendLine("   ServerConnected(y);");
            sb.AppendLine("");
            // Interleaves two processes with |||; they share nothing but the network channel and
            // the global flags.
            sb.AppendLine("aSystem = ClientProc() ||| ServerProc();");
            sb.AppendLine("bSystem = AttackerProc() ||| ServerProc();");
            sb.AppendLine("");
            // Offers the four behaviours of the third party as an external choice and returns to
            // this choice after each one, so it can mix them without limit.
            sb.AppendLine("AttackerProc() = AttackerNegotiate() [] AttackerAsServer() [] AttackerRelay() [] AttackerReNegotiate();");
            sb.AppendLine("");
            // Replays a stored message by wrapping it under attacker_server_key.
            sb.AppendLine("AttackerRelay() = attackerBuffer?x.y -> network!attacker_server_key.x.y -> AttackerProc()");
            // Takes a two-part message off the network and stores it; this branch blocks while the
            // buffer already holds 3 messages.
            sb.AppendLine("               [] network?y.z -> attackerBuffer!y.z -> AttackerProc() ");
            // Strips attacker_server_key from a message and forwards the rest, so the client
            // receives server replies that look like its own session.
            sb.AppendLine("               [] network?attacker_server_key.y -> network!y -> AttackerProc() ");
            // Wraps any two-part message under attacker_server_key, so client messages reach the
            // server as part of the renegotiation.
            sb.AppendLine("               [] network?y.z -> network!attacker_server_key.y.z -> AttackerProc();");
            sb.AppendLine("");
            // Takes a client Hello off the network and stores it instead of answering it.
            sb.AppendLine("AttackerAsServer() = network?Client.Hello -> attackerBuffer!Client.Hello -> AttackerProc();");
            sb.AppendLine("");
            sb.AppendLine("AttackerNegotiate() = ");
            sb.AppendLine("   network!Attacker.Hello ->");
            sb.AppendLine("   network?ServerHello ->");
            sb.AppendLine("   network?ServerCertificate ->");
            sb.AppendLine("   network?ServerKeyExchange ->");
            sb.AppendLine("   network?ServerCertificateRequest ->");
            sb.AppendLine("   network?ServerHelloDone ->");
            sb.AppendLine("   network!Attacker.Certificate ->");
            sb.AppendLine("   network!Attacker.KeyExchange ->");
            sb.AppendLine("   network!Attacker.CertificateVerify ->");
            sb.AppendLine("   network!Attacker.ChangeCipherSpec ->");
            sb.AppendLine("   network!Attacker.Finished ->");
            sb.AppendLine("   network?ServerChangeCipherSpec ->");
            sb.AppendLine("   network?ServerFinished ->");
            // Sets attacker_server_connected to true only after a complete first handshake under
            // the name Attacker.
            sb.AppendLine("   attackerconnected{attacker_server_connected = true} ->");
            sb.AppendLine("   AttackerConnected();");
            sb.AppendLine("");
            // After a HelloRequest under its key, the third party goes back to the full choice
            // instead of renegotiating at once.
            sb.AppendLine("AttackerConnected() = network?attacker_server_key.HelloRequest -> AttackerProc();");
            sb.AppendLine("");
            // Renegotiates under its own name with keyed messages, like ClientReNegotiate.
            sb.AppendLine("AttackerReNegotiate() = ");
            sb.AppendLine("   network!attacker_server_key.Attacker.Hello ->");
            sb.AppendLine("   network?attacker_server_key.ServerHello ->");
            sb.AppendLine("   network?attacker_server_key.ServerCertificate ->");
            sb.AppendLine("   network?attacker_server_key.ServerKeyExchange ->");
            sb.AppendLine("   network?attacker_server_key.ServerCertificateRequest ->");
            sb.AppendLine("   network?attacker_server_key.ServerHelloDone ->");
            sb.AppendLine("   network!attacker_server_key.Attacker.Certificate ->");
            sb.AppendLine("   network!attacker_server_key.Attacker.KeyExchange ->");
            sb.AppendLine("   network!attacker_server_key.Attacker.CertificateVerify ->");
            sb.AppendLine("   network!attacker_server_key.Attacker.ChangeCipherSpec ->");
            sb.AppendLine("   network!attacker_server_key.Attacker.Finished ->");
            sb.AppendLine("   network?attacker_server_key.ServerChangeCipherSpec ->");
            sb.AppendLine("   network?attacker_server_key.ServerFinished ->");
            sb.AppendLine("   AttackerConnected();");
            sb.AppendLine("");
            // Runs one fixed trace: store the client Hello, finish an own handshake with the
            // server, then replay the stored Hello under attacker_server_key once the server asks
            // to renegotiate.
            sb.AppendLine("SpecificAttacker = ");
            sb.AppendLine("   network?Client.Hello -> attackerBuffer!Client.Hello ->");
            sb.AppendLine("   network!Attacker.Hello ->");
            sb.AppendLine("   network?ServerHello ->");
            sb.AppendLine("   network?ServerCertificate ->");
            sb.AppendLine("   network?ServerKeyExchange ->");
            sb.AppendLine("   network?ServerCertificateRequest ->");
            sb.AppendLine("   network?ServerHelloDone ->");
            sb.AppendLine("   network!Attacker.Certificate ->");
            sb.AppendLine("   network!Attacker.KeyExchange ->");
            sb.AppendLine("   network!Attacker.CertificateVerify ->");
            sb.AppendLine("   network!Attacker.ChangeCipherSpec ->");
            sb.AppendLine("   network!Attacker.Finished ->");
            sb.AppendLine("   network?ServerChangeCipherSpec ->");
            sb.AppendLine("   network?ServerFinished ->");
            sb.AppendLine("   attackerconnected{attacker_server_connected = true} ->");
            sb.AppendLine("   network?attacker_server_key.HelloRequest ->");
            // Reads back the exact Client.Hello stored earlier; it waits until the server has sent
            // the HelloRequest, so the server's renegotiation begins with the client's own Hello.
            sb.AppendLine("   attackerBuffer?Client.Hello ->");
            sb.AppendLine("   network!attacker_server_key.Client.Hello -> ");
            sb.AppendLine("   SpecificRelay();");
            sb.AppendLine("");
            // From then on it only translates messages, stripping the key toward the client and
            // adding it toward the server, which lets the client's first handshake become the
            // server's renegotiation.
            sb.AppendLine("SpecificRelay() = network?attacker_server_key.y -> network!y -> SpecificRelay()");
            sb.AppendLine("               [] network?x.z -> network!attacker_server_key.x.z -> SpecificRelay();");
            sb.AppendLine("");
            // The open-ended third party is composed with both honest roles;
            // TLSWithSpecificAttacker composes the fixed trace instead.
            sb.AppendLine("TLS = ServerProc() ||| AttackerProc() ||| ClientProc();");
            sb.AppendLine("TLSWithSpecificAttacker = ServerProc() ||| SpecificAttacker() ||| ClientProc();");
            sb.AppendLine("");
            // Holds only when all three flags are set together: the third party completed a
            // handshake, the server's last recorded peer is Client, and the client believes it is
            // connected to Server.
            sb.AppendLine("#define violation attacker_server_connected && server_connects == Client && client_connects == Server;");
            // Asks whether the open-ended system can reach a state with no enabled action.
            sb.AppendLine("#assert TLS deadlockfree;");
            // Asks whether some run of TLS reaches a state where the violation holds.
            sb.AppendLine("#assert TLS reaches violation;");
            // The same question for the system with the fixed trace.
            sb.AppendLine("#assert TLSWithSpecificAttacker reaches violation;");

            // Each AppendLine ends with a line break, so the returned text keeps one model
            // statement or line fragment per line.
            return sb.ToString();
        }
    }
}
