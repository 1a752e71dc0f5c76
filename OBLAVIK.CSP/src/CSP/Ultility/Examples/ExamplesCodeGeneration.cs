/*
 * Builds sample model programs as plain text in a CSP-style modelling language, with constants,
 * variables, channels, process definitions, composition and #assert properties. Each static method
 * fills its own StringBuilder line by line with AppendLine, so every entry ends in a newline, and
 * returns the finished string. The methods share no state, so they can be called in any order.
 */
using System.Text;
namespace OBLAVIK.CSP.Ultility.Examples
{
    public class ExamplesCodeGeneration
    {
        /// <summary>
        /// Models an electronic lock: a user enters a four-symbol PIN over pw, Input stores it in
        /// pin, Controller asks DBMS to check it, and Actuator opens the door or Alarm fires.
        /// </summary>
        public static string EGS()
        {
            //Electronic Lock System
            StringBuilder code = new StringBuilder();
            // N sizes the pin array; RESET is the symbol that makes Input start over whenever it
            // is received.
            code.AppendLine("#define N 4;");
            code.AppendLine("#define RESET 77;");
            code.AppendLine("");
            code.AppendLine("var pin[N];");
            code.AppendLine("var result = 0;");
            code.AppendLine("var dooropen = 0;");
            code.AppendLine("var alarm = 0;");
            code.AppendLine("var symbol = 0;");
            code.AppendLine("");
            // Each channel links one pair of processes, e.g. i2ctr carries Input to Controller and
            // ctr2db carries Controller to DBMS; all are declared with size 0.
            code.AppendLine("channel pw 0;");
            code.AppendLine("channel i2ctr 0;");
            code.AppendLine("channel ctr2db 0;");
            code.AppendLine("channel db2ctr 0;");
            code.AppendLine("channel i2d 0;");
            code.AppendLine("channel ctr2a 0;");
            code.AppendLine("channel ctr2alm 0;");
            code.AppendLine("");
            code.AppendLine("channel flag 0;");
            code.AppendLine("");
            // User takes one of two PIN sequences by choice, then waits on flag and performs
            // enterdoor if the door was opened, or starts over.
            code.AppendLine("User() = User2() [] User1(); flag?x -> if(dooropen == 1) { enterdoor -> Skip } else { User() };");
            code.AppendLine("");
            // Sends four 1s, the PIN that DBMS accepts.
            code.AppendLine("User1() = pw!1 -> pw!1 -> pw!1 -> pw!1 -> Skip;");
            code.AppendLine("");
            // Worked case: 2 goes into pin[0], RESET restarts Input, then four 2s fill pin[0] to
            // pin[3], so DBMS rejects the PIN and the alarm path runs.
            code.AppendLine("User2() = pw!2 -> pw!RESET -> pw!2 -> pw!2 -> pw!2 -> pw!2 -> Skip;");
            code.AppendLine("");
            // Each level reads a symbol, restarts on RESET, or else stores it in the next pin slot
            // and echoes it to Display.
            code.AppendLine("Input() = pw?x -> check{symbol = x} -> ");
            code.AppendLine("\t\t  if(symbol == RESET) { ");
            code.AppendLine("\t\t  \tInput() ");
            code.AppendLine("\t\t  }");
            code.AppendLine("\t\t  else {");
            code.AppendLine("\t\t  \tinput1{ pin[0] = symbol } -> i2d!symbol -> pw?y -> check{ symbol = y } -> ");
            code.AppendLine("\t\t  \tif(symbol == RESET) { ");
            code.AppendLine("\t\t  \t\tInput() ");
            code.AppendLine("\t\t  \t}");
            code.AppendLine("\t\t  \telse{");
            code.AppendLine("\t\t  \t\tinput2{ pin[1] = symbol } -> i2d!symbol -> pw?z ->check{ symbol = z } ->");
            code.AppendLine("\t\t  \t\tif(symbol == RESET){");
            code.AppendLine("\t\t  \t\t\tInput()");
            code.AppendLine("\t\t  \t\t}");
            code.AppendLine("\t\t  \t\telse{");
            code.AppendLine("\t\t  \t\t\tinput3{ pin[2] = symbol } -> i2d!symbol -> pw?k -> check{symbol = k} ->");
            code.AppendLine("\t\t  \t\t\tif(symbol == RESET) ");
            code.AppendLine("\t\t  \t\t\t{");
            code.AppendLine("\t\t  \t\t\t\tInput()");
            code.AppendLine("\t\t  \t\t\t}");
            code.AppendLine("\t\t  \t\t\telse{");
            // Only after the fourth stored symbol does Input signal Controller on i2ctr.
            code.AppendLine("\t\t  \t\t\t\tinput4{ pin[3] = symbol } -> i2d!symbol -> i2ctr!1 -> Input()");
            code.AppendLine("\t\t  \t\t\t}");
            code.AppendLine("\t\t  \t\t}");
            code.AppendLine("\t\t  \t}");
            code.AppendLine("\t\t  };");
            code.AppendLine("");
            code.AppendLine("Display() = i2d?x -> display -> Display();");
            code.AppendLine("");
            // Relays the request to DBMS, waits for its reply, then routes on result: 1 opens the
            // door via ctr2a, anything else goes to ctr2alm; both paths then send flag to User.
            code.AppendLine("Controller() = i2ctr?x -> ctr2db!x -> db2ctr?x -> if(result ==1) { ctr2a!1 -> flag!1 -> Controller() } else { ctr2alm!1 -> flag!1 -> Controller() };");
            code.AppendLine("");
            // Sets result to 1 only when all four slots hold 1, otherwise 0, before replying on
            // db2ctr.
            code.AppendLine("DBMS() = ctr2db?x -> ");
            code.AppendLine("         if(pin[0]==1 && pin[1]==1 && pin[2]==1 && pin[3]==1) {");
            code.AppendLine("         \tcheckOK{result = 1;}->  db2ctr!1 -> DBMS()");
            code.AppendLine("         } ");
            code.AppendLine("         else {");
            code.AppendLine("         \tcheckFail{result = 0;} -> db2ctr!1 -> DBMS()");
            code.AppendLine("         };");
            code.AppendLine("");
            code.AppendLine("Alarm() = ctr2alm?x -> alarmon{alarm = 1} -> alarmoff{alarm = 0} -> Alarm();");
            code.AppendLine("");
            code.AppendLine("Actuator() = ctr2a?x -> opendoor{dooropen = 1;} -> closedoor{dooropen = 0} -> Actuator();");
            code.AppendLine("");
            code.AppendLine("System() = User() ||| Input() ||| Controller() ||| DBMS() ||| Display() ||| Actuator() ||| Alarm();");
            code.AppendLine("");
            code.AppendLine("#define pre pin[0]==1 && pin[1]==1 && pin[2]==1 && pin[3]==1;");
            code.AppendLine("#define pos dooropen == 1;");
            code.AppendLine("#define error result == 0 && dooropen == 1;");
            code.AppendLine("#define alert alarm == 1;");
            code.AppendLine("");
            code.AppendLine("");
            // Checks that whenever a correct PIN is stored, the door eventually opens.
            code.AppendLine("#assert System() |= [] pre -> <> pos;");
            // Asks whether a state with a rejected PIN but an open door can be reached.
            code.AppendLine("#assert System() reaches error;");
            // Checks that an open door is eventually followed by the alarm.
            code.AppendLine("#assert System() |= [] pos -> <> alert;");
            return code.ToString();
        }
        //Peterson algorithm for two processes
        public static string PetersonAlgo(int N)
        {
            // Each process sets its pos flag and hands turn to the other; its Wait process then
            // loops while the other wants in and holds the turn.
            StringBuilder code = new StringBuilder();
            code.AppendLine("#define N 2;");
            code.AppendLine("var turn;");
            code.AppendLine("var pos[N];");
            code.AppendLine("");
            code.AppendLine("P0() = req.0{pos[0] = 1; turn=1} -> Wait0(); cs.0 -> reset.0{pos[0] = 0} -> P0();");
            code.AppendLine("Wait0() = if (pos[1]==1 && turn == 1) { Wait0() };");
            code.AppendLine("");
            code.AppendLine("P1() = req.1{pos[1] = 1; turn=0} -> Wait1(); cs.1 -> reset.1{pos[1] = 0} -> P1();");
            code.AppendLine("Wait1() = if (pos[0]==1 && turn == 0) { Wait1() };");
            code.AppendLine("");
            // The two processes are interleaved; this text appends no assertion.
            code.AppendLine("Peterson() = P0() ||| P1();");
            return code.ToString();
        }

        /// <summary>
        /// Example of Harware API requests
        /// </summary>
        /// <returns></returns>
        public static string HardwareAPI()
        {
            // Server steps driven by two users and an admin over three channels, calling into an
            // imported library as it goes.
            StringBuilder code = new StringBuilder();

            code.AppendLine("#import \"OBLAVIK.Lib.HardwareAPIs\";");
            code.AppendLine("");
            code.AppendLine("#define USER_CONNECT 77;");
            code.AppendLine("#define SERVER_READY 78;");
            code.AppendLine("#define DATA 79;");
            code.AppendLine("#define POWER_ON 80;");
            code.AppendLine("");
            code.AppendLine("channel chAdmin 0;");
            code.AppendLine("channel chA 0;");
            code.AppendLine("channel chB 0;");
            code.AppendLine("");
            code.AppendLine("Admin() = chAdmin!POWER_ON -> Skip;");
            code.AppendLine("");
            code.AppendLine("User1() = chA!USER_CONNECT -> chA?SERVER_READY -> SendData1();");
            code.AppendLine("SendData1() = chA!DATA -> send_data_1 -> ReceiveData1();");
            code.AppendLine("ReceiveData1() = chA?x -> receive_data_1 -> SendData1();");
            code.AppendLine("");
            code.AppendLine("User2() = chB!USER_CONNECT -> chB?SERVER_READY -> ReceiveData2();");
            code.AppendLine("ReceiveData2() = chB?x -> receive_data_2 -> SendData2();");
            code.AppendLine("SendData2() = chB!DATA -> send_data_2 -> ReceiveData2();");
            code.AppendLine("");
            code.AppendLine("");
            // Server accepts power-on, then User1, then User2, in that fixed order; each
            // call(LCD_blink, n) numbers its step from 1 to 5.
            code.AppendLine("Server() = chAdmin?POWER_ON -> power_up {call(LCD_blink,1)} -> initializatioin -> User1Connected();");
            code.AppendLine("User1Connected() = chA?USER_CONNECT {call(LCD_blink,2)} -> chA!SERVER_READY -> User2Connected();");
            code.AppendLine("User2Connected() = chB?USER_CONNECT {call(LCD_blink,3)} -> chB!SERVER_READY -> transimitData();");
            // Relays forever: each value read on chA is written to chB.
            code.AppendLine("transimitData() = chA?x {call(LCD_blink,4)} -> chB!x {call(LCD_blink,5)} -> transimitData();");
            code.AppendLine("");
            code.AppendLine("System = User1() ||| Server() ||| User2() ||| Admin();");
            code.AppendLine("");
            code.AppendLine("");
            // Deadlock freedom of System is the only property checked.
            code.AppendLine("#assert System deadlockfree;");
            return code.ToString();
        }
    }
 }
