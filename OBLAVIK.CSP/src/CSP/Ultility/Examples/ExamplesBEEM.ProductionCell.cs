/*
 * Generates the source text of a production-cell model as a single string, with the plate count n
 * and the processing limit max written in as constants. Each plate process moves its own plate
 * through the belt, table, press and deposit stages over channels of its own. Shared Belt, Sensor,
 * Table, Press, Deposit and Robot processes pick the matching plate channel through guarded
 * choices that loops over k emit. The text ends with the interleaved system and three assertions:
 * deadlock freedom, reaching a false condition, and reaching done equal to MAX.
 */
using System.Text;

namespace OBLAVIK.CSP.Ultility.Examples
{
    public partial class ExamplesBEEM
    {
        /// <summary>
        /// Expects n of at least 1: Plate_0 is always referenced, and each choice definition gets
        /// its closing semicolon only inside its loop.
        /// </summary>
        public static string Production_cell(int n, int max)
        {
            StringBuilder sbuilder = new StringBuilder();
            // Writes a comment header into the generated model that describes its parameters and
            // properties.
            sbuilder.AppendLine("/////////////////////////////////////////////////////////////////////////////");
            sbuilder.AppendLine("//Controllers :  production_cell");
            sbuilder.AppendLine("//@author Jane Doe");
            sbuilder.AppendLine("//@date   18/1/2011");
            sbuilder.AppendLine("//@parameter");
            sbuilder.AppendLine("//\t\tN   \t:             Number of plates.");
            sbuilder.AppendLine("//\t\tMAX   \t:             Number of plates to process. (0=not specified).");
            sbuilder.AppendLine("//@properties");
            sbuilder.AppendLine("//\t\treachability  \tfinished  \tThe requested number of plates has been porcessed. (meaningful only for MAX != 0)");
            sbuilder.AppendLine("//Description:");
            sbuilder.AppendLine("//  The system consists of an arbitrary number of lifts. Each lift supports one wheel of a vehicle.");
            sbuilder.AppendLine("//  The system is operated by means of buttons on the lifts. Lifts are connected by a bus. The model describes the startup phase and the up/down synchronization mechanism.");
            sbuilder.AppendLine("//Source : Analysis of a distributed system for lifting trucks; J.F. Groote; J. Pang; A.G. Wouters; 2001, SEN-R0111, ISSN 1386-369X http://db.cwi.nl/rapporten/abstract.php?abstractnr=1069");
            sbuilder.AppendLine("////////////////////////////////////////////////////////////////////////////");
            // n and max become model constants; for n=3 and max=0 the lines read "#define N  3;"
            // and "#define MAX  0;".
            sbuilder.AppendLine("#define N  " + n + ";");
            sbuilder.AppendLine("#define MAX  " + max + ";");
            sbuilder.AppendLine("#define EMPTY  255;\r\n");
            sbuilder.AppendLine("#define UNDEF  -1;\r\n");

            for (int k = 0; k < n; k++)
            {
                // Declares four channels per plate, each with buffer size 0, so every stage
                // transfer is a handshake between a plate and a stage process.
                sbuilder.AppendLine("channel plt_belt_" + k + " 0;");
                sbuilder.AppendLine("channel plt_table_" + k + " 0;");
                sbuilder.AppendLine("channel plt_press_" + k + " 0;");
                sbuilder.AppendLine("channel plt_deposit_" + k + " 0;");
            }

            sbuilder.AppendLine("channel new_plate 0;");
            sbuilder.AppendLine("channel sen 0;");
            sbuilder.AppendLine("channel read 0;");
            sbuilder.AppendLine("channel put_table 0;");
            sbuilder.AppendLine("channel get_table 0;");
            sbuilder.AppendLine("channel put_press 0;");
            sbuilder.AppendLine("channel get_press 0;");
            sbuilder.AppendLine("channel put_deposit 0;\r\n");

            // done counts deposited plates and is incremented only when max is nonzero.
            sbuilder.AppendLine("var done=0;");

            for (int k = 0; k < n; k++)
            {
                sbuilder.AppendLine("//Process: Plate_" + k);
                sbuilder.AppendLine("Plate_" + k + "()=new_plate!" + k + "->Plate_" + k + "_wait_belt();\r\n");
                sbuilder.AppendLine("Plate_" + k + "_wait_belt()=plt_belt_" + k + "!UNDEF->Plate_" + k + "_wait_table();\r\n");
                sbuilder.AppendLine("Plate_" + k + "_wait_table()=plt_table_" + k + "!UNDEF->Plate_" + k + "_wait_press();\r\n");
                sbuilder.AppendLine("Plate_" + k + "_wait_press()=plt_press_" + k + "!UNDEF->Plate_" + k + "_wait_deposit();\r\n");

                // With max 0 plates cycle forever; otherwise the deposit step is guarded by done<
                // MAX and increments done, which bounds the total number of deposits.
                if (max == 0)
                {
                    sbuilder.AppendLine("Plate_" + k + "_wait_deposit()=plt_deposit_" + k + "!UNDEF->Plate_" + k + "();\r\n");
                }
                else
                {
                    sbuilder.AppendLine("Plate_" + k + "_wait_deposit()=[done< MAX]plt_deposit_" + k + "!UNDEF{done=done+1;}->Plate_" + k + "();\r\n");
                }
            }

            sbuilder.AppendLine("//Process: Belt");
            // Belt receives a plate number, signals the sensor, and then waits only on that
            // plate's belt channel.
            sbuilder.AppendLine("Belt(m)=new_plate?k->Got_new(k);\r\n");
            sbuilder.AppendLine("Got_new(k)=sen!UNDEF->Q1(k);\r\n");
            sbuilder.Append("Q1(k)=");

            // Emits one guarded branch per plate joined by [], with ';' after the last; for n=2
            // this gives "Q1(k)=[k==0]plt_belt_0?UNDEF->Q2(k)" and then
            // "[][k==1]plt_belt_1?UNDEF->Q2(k);".
            for (int k = 0; k < n; k++)
            {
                if (k != 0)
                {
                    sbuilder.Append("   []");
                }

                sbuilder.Append("[k==" + k + "]plt_belt_" + k + "?UNDEF->Q2(k)");

                if (k == n - 1)
                {
                    sbuilder.AppendLine(";\r\n");
                }
                else
                {
                    sbuilder.AppendLine("");
                }

            }

            sbuilder.AppendLine("Q2(k)=put_table!k->Belt(k);\r\n");
            sbuilder.AppendLine("//Process: Sensor");
            // Sensor counts pending sen signals and allows read only while the count is positive.
            sbuilder.AppendLine("Sensor(count)=sen?UNDEF->Sensor(count+1)");
            sbuilder.AppendLine("       [][count>0]read!UNDEF->Sensor(count-1);\r\n");
            sbuilder.AppendLine("//Process: Table");
            sbuilder.AppendLine("Table(m)=put_table?k->Down_full(k);\r\n");
            sbuilder.Append("Down_full(k)=");

            // Same branch pattern as Q1, here selecting the plate's table channel.
            for (int k = 0; k < n; k++)
            {
                if (k != 0)
                {
                    sbuilder.Append("        []");
                }

                sbuilder.Append("[k==" + k + "]plt_table_" + k + "?UNDEF->Up_full(k)");

                if (k == n - 1)
                {
                    sbuilder.AppendLine(";\r\n");
                }
                else
                {
                    sbuilder.AppendLine("");
                }
            }

            sbuilder.AppendLine("Up_full(k)=get_table!k->Up_empty(k);\r\n");
            sbuilder.AppendLine("Up_empty(k)=up_empty->Table(k);");
            sbuilder.AppendLine("//Process: Press");
            sbuilder.AppendLine("Press(m)=put_press?k->Pressing(k);\r\n");
            sbuilder.Append("Pressing(k)=");

            // Same branch pattern, selecting the plate's press channel.
            for (int k = 0; k < n; k++)
            {
                if (k != 0)
                {
                    sbuilder.Append("         []");
                }

                sbuilder.Append("[k==" + k + "]plt_press_" + k + "?UNDEF->Done(k)");

                if (k == n - 1)
                {
                    sbuilder.AppendLine(";\r\n");
                }
                else
                {
                    sbuilder.AppendLine("");
                }
            }

            sbuilder.AppendLine("Done(k)=get_press!k->Press(k);\r\n");
            sbuilder.AppendLine("//Process: Deposit");
            sbuilder.AppendLine("Deposit(m)=put_deposit?k->Loaded(k);\r\n");
            sbuilder.Append("Loaded(k)=");

            // Same branch pattern, selecting the plate's deposit channel, after which Deposit
            // restarts.
            for (int k = 0; k < n; k++)
            {
                if (k != 0)
                {
                    sbuilder.Append("       []");
                }

                sbuilder.Append("[k==" + k + "]plt_deposit_" + k + "?UNDEF->Deposit(k)");

                if (k == n - 1)
                {
                    sbuilder.AppendLine(";\r\n");
                }
                else
                {
                    sbuilder.AppendLine("");
                }
            }

            sbuilder.AppendLine("//Process: Robot");
            // A and B hold a plate number or EMPTY. at_table is set to 1 by read and to 0 by
            // get_table, and at_press is set to 0 by get_press and to 1 by put_press. These guards
            // choose which internal event moves the robot between its states.
            sbuilder.AppendLine("Robot(A,B,at_press,at_table)=[(B==EMPTY && at_press==1) || (A==EMPTY && at_table==1)]robot_bpress->Bpress(A,B,at_press,at_table)");
            sbuilder.AppendLine("         [][at_table==0]read?UNDEF->Robot(A,B,at_press,1)");
            sbuilder.AppendLine("         [][(A!=EMPTY && at_press==0) || B!=EMPTY]robot_apress->Apress(A,B,at_press,at_table);\r\n");
            sbuilder.AppendLine("Bpress(A,B,at_press,at_table)=[B==EMPTY && at_press==1]get_press?k->Bpress(A,k,0,at_table)");
            sbuilder.AppendLine("          [][A==EMPTY && at_table==1]bpress_atable->Atable(A,B,at_press,at_table)");
            sbuilder.AppendLine("          [][(A!=EMPTY && at_press==0) || (B!=EMPTY && (A!=EMPTY || at_table==0))]bpress_wait->Robot(A,B,at_press,at_table);\r\n");
            // Takes a plate from the table only while arm A is empty and the table flag is set,
            // then clears that flag.
            sbuilder.AppendLine("Atable(A,B,at_press,at_table)=[at_table==1 && A==EMPTY]get_table?k->Atable(k,B,at_press,0)");
            sbuilder.AppendLine("          [][A !=EMPTY]atable_bpress->Bpress(A,B,at_press,at_table);\r\n");
            // put_press empties arm A and sets at_press, while put_deposit below empties arm B.
            sbuilder.AppendLine("Apress(A,B,at_press,at_table)=[A!=EMPTY && at_press==0]put_press!A->Apress(EMPTY,B,1,at_table)");
            sbuilder.AppendLine("          [][B!=EMPTY]apress_bdeposit->Bdeposit(A,B,at_press,at_table)");
            sbuilder.AppendLine("          [][(A==EMPTY || at_press==1) && B==EMPTY]apress_robot->Robot(A,B,at_press,at_table);\r\n");
            sbuilder.AppendLine("Bdeposit(A,B,at_press,at_table)=[B!=EMPTY]put_deposit!B->Bdeposit(A,EMPTY,at_press,at_table)");
            sbuilder.AppendLine("            [][B==EMPTY]bdep_apress->Apress(A,B,at_press,at_table);\r\n");
            // Interleaves one Plate process per plate with single instances of the stage
            // processes, which all start with 0 or EMPTY arguments.
            sbuilder.Append("Production_Cell()=Plate_0()");

            for (int k = 1; k < n; k++)
            {
                sbuilder.Append("|||Plate_" + k + "()");
            }

            sbuilder.AppendLine("|||Belt(0)|||Sensor(0)|||Table(0)|||Press(0)|||Deposit(0)|||Robot(EMPTY,EMPTY,0,0);");
            sbuilder.AppendLine("#assert Production_Cell() deadlockfree;");
            // infe is the constant false, so the "reaches infe" assertion cannot hold; goal holds
            // once done equals MAX.
            sbuilder.AppendLine("#define infe(false);");
            sbuilder.AppendLine("#assert Production_Cell() reaches infe;");
            sbuilder.AppendLine("#define goal(MAX==done);");
            sbuilder.AppendLine("#assert Production_Cell() reaches goal;");

            return sbuilder.ToString();
        }
    }
}
