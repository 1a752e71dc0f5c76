/*
 * Builds two CSP# model sources and one comma-separated event list as plain strings by appending
 * fixed text to a StringBuilder; nothing on the C# side parses or checks the text. The first model
 * fills a table of flash-style units with six values and reads them back through a per-unit sector
 * mapping. Its choices of unit split, starting sector and next unit are all nondeterministic. The
 * second model runs a handshake and a renegotiation among a client, a server and a third principal
 * over a synchronous channel. The three methods share no state and can be called in any order.
 */
using System;
using System.Linq;
using System.Text;

namespace OBLAVIK.CSP.Ultility.Examples
{
    /// <summary>
    /// Holds canned OBLAVIK model sources as strings. Each method returns a complete CSP# program, so
    /// every macro, variable and process a #assert names has to be declared in the same string.
    /// </summary>
    public partial class Examples
    {
        public static String FlashMemoryDeviceDriver()
        {
            StringBuilder cspProgram = new StringBuilder();
            // Sizes that bound every array and loop in the model: six logical values in total,
            // four sectors per unit and eight units. The literal lists in buf and after_MSR are
            // written out for exactly six entries, so changing NUM_LS_USED means editing those
            // lines too.
            cspProgram.AppendLine("#define NUM_LS_USED 6;");
            cspProgram.AppendLine("#define SECT_PER_U 4;");
            cspProgram.AppendLine("#define MAX_VUN 8;");
            cspProgram.AppendLine("");
            // after_MSR holds when every value the writer recorded in logical_sectors sits in the
            // same slot of buf. The G F assertion below asks for this to become true again and
            // again along every run.
            cspProgram.AppendLine("#define after_MSR (logical_sectors[0] == buf[0] && logical_sectors[1] == buf[1]");
            cspProgram.AppendLine("					&& logical_sectors[2] == buf[2] && logical_sectors[3] == buf[3]");
            cspProgram.AppendLine("					&& logical_sectors[4] == buf[4] && logical_sectors[5] == buf[5]);");
            cspProgram.AppendLine("");
            // safety_mapping looks only at unit 0. It holds while that unit's first mapping slot
            // is still empty (-1), or when the sector named there differs from the sectors named
            // in slots 1 to 3. Paired with init_mapping, it checks that, starting from a cleared
            // table, unit 0 never maps two slots to one physical sector.
            cspProgram.AppendLine("#define safety_mapping ((MULTI_SAM[0][0] == -1) || (MULTI_SAM[0][0] != MULTI_SAM[0][1] && MULTI_SAM[0][0] != MULTI_SAM[0][2] && MULTI_SAM[0][0] != MULTI_SAM[0][3]));");
            cspProgram.AppendLine("#define init_mapping (MULTI_SAM[0][0] == -1);");
            cspProgram.AppendLine("");
            // MULTI_SAM[u][k] is the physical sector in unit u that holds the k-th value written
            // to that unit, and MEMORY[u][s] is the value stored in physical sector s. In both
            // tables, -1 (set by init_SAM) means empty.
            cspProgram.AppendLine("var MULTI_SAM[MAX_VUN][SECT_PER_U];");
            cspProgram.AppendLine("var MEMORY[MAX_VUN][SECT_PER_U];");
            cspProgram.AppendLine("var logical_sectors[NUM_LS_USED];");
            cspProgram.AppendLine("");
            // buf starts at -1, which the writer never stores: random_DATA is raised before every
            // write, so the first value written is 65.
            cspProgram.AppendLine("var buf[NUM_LS_USED] = [-1, -1, -1, -1, -1, -1];");
            // lui holds the unit boundaries of the two logical units: units lui[0] to lui[1]-1
            // form the first, and units lui[1] to lui[2]-1 form the second.
            cspProgram.AppendLine("var lui[3];");
            cspProgram.AppendLine("");
            // NUM_VUN_LUN0 is the number of units in the first logical unit. It starts at 2, and
            // decide_NUM_VUN_LUNs may raise it to at most 6, which always leaves at least two
            // units for the second.
            cspProgram.AppendLine("var NUM_VUN_LUN0 = 2;");
            cspProgram.AppendLine("var NUM_VUN_LUN1;");
            cspProgram.AppendLine("");
            // data_len and data_offset advance together, one per write, and data_len stops the
            // writer at NUM_LS_USED. sam_sector_index is the next mapping slot in the current
            // unit, pu_idx is the current unit, and enter_new_logical_unit makes the reset of the
            // second logical unit happen only once.
            cspProgram.AppendLine("var data_len = 0;");
            cspProgram.AppendLine("var random_DATA = 64;");
            cspProgram.AppendLine("var random_sector = 0;");
            cspProgram.AppendLine("var data_offset = 0;");
            cspProgram.AppendLine("var sam_sector_index = 0;");
            cspProgram.AppendLine("var pu_idx;");
            cspProgram.AppendLine("var enter_new_logical_unit = 0;");
            cspProgram.AppendLine("");
            // Each round raises random_DATA so that every written value is distinct, then picks a
            // starting sector, writes one value and resets the sector. It may then move to the
            // next unit and recurse. After six writes it takes Skip, and sequential composition
            // carries control into whatever follows.
            cspProgram.AppendLine("random_write() = if (data_len < NUM_LS_USED) { (increase_DATA { random_DATA = (random_DATA + 1); }");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t-> decide_random_sector();");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\twrite_data");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t{");
            // The first time the writer stands on the first unit of the second logical unit, the
            // mapping index restarts at 0 so that unit's table fills from slot 0. The flag stops
            // this reset from recurring on later writes to that unit.
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\tif (pu_idx == NUM_VUN_LUN0 && enter_new_logical_unit == 0)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tenter_new_logical_unit = 1;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tsam_sector_index = 0;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t}");
            // Probes forward from the chosen sector, wrapping modulo 4, to the first free one. For
            // example, with sectors 1 and 2 used and random_sector = 1, the probe goes 1, 2, 3 and
            // the write lands in sector 3.
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\twhile (MEMORY[pu_idx][random_sector] != -1)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\trandom_sector = (random_sector + 1)%SECT_PER_U;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t}");
            // Each write is recorded three times: in physical memory, in the unit's next mapping
            // slot, and in the logical view that after_MSR compares against buf.
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\tif (MEMORY[pu_idx][random_sector] == -1)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tMEMORY[pu_idx][random_sector] = random_DATA;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tMULTI_SAM[pu_idx][sam_sector_index] = random_sector;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tlogical_sectors[data_offset] = random_DATA;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tsam_sector_index++;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tdata_offset++;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tdata_len++;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t}");
            // After four writes while still inside the first logical unit, the writer jumps to the
            // boundary unit NUM_VUN_LUN0 and restarts its mapping slots. For example, with
            // NUM_VUN_LUN0 = 3 and pu_idx = 1 after the fourth write, pu_idx becomes 3, and the
            // next write also sets the one-shot flag above.
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\tif (data_len >= SECT_PER_U && pu_idx < NUM_VUN_LUN0)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tpu_idx = NUM_VUN_LUN0;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tsam_sector_index = 0;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t}");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t}");
            // Resetting to 0 lets the next decide_random_sector reach any of the four sectors,
            // because that process can only count upward.
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t-> reset_sector { random_sector = 0; }");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t-> random_increase_unit();");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\trandom_write())");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\t}");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\telse { Skip };");
            cspProgram.AppendLine("");
            cspProgram.AppendLine("");
            // The order matters: the tables are cleared, the split is chosen and the boundaries
            // are set before writing, and read_data must come after random_write because it walks
            // the mapping the writer built.
            cspProgram.AppendLine("SM_ReadSectors() =	init_SAM();");
            cspProgram.AppendLine("					decide_NUM_VUN_LUNs();");
            cspProgram.AppendLine("					set_value {");
            // Example: with NUM_VUN_LUN0 = 4, lui becomes [0, 4, 8], so units 0–3 form the first
            // logical unit, units 4–7 form the second, and NUM_VUN_LUN1 is 4.
            cspProgram.AppendLine("						NUM_VUN_LUN1 = MAX_VUN - NUM_VUN_LUN0;");
            cspProgram.AppendLine("						lui[0] = 0;");
            cspProgram.AppendLine("						lui[1] = NUM_VUN_LUN0;");
            cspProgram.AppendLine("						lui[2] = MAX_VUN;");
            cspProgram.AppendLine("					}");
            cspProgram.AppendLine("					-> random_write();");
            cspProgram.AppendLine("					read_data {");
            // buffer_index advances by one for each copied sector across both logical units, so
            // buf fills in the order the mapping is walked.
            cspProgram.AppendLine("							 	var buffer_index;");
            cspProgram.AppendLine("							 	var luIdx = 0;");
            cspProgram.AppendLine("							 	while (luIdx < 2) {");
            cspProgram.AppendLine("							 		var logical_offset = 0;");
            cspProgram.AppendLine("							 		var vun_id = lui[luIdx];");
            cspProgram.AppendLine("");
            cspProgram.AppendLine("							 		while (vun_id < lui[luIdx + 1]) {");
            cspProgram.AppendLine("");
            cspProgram.AppendLine("							 			// curPU  = MEMORY[vun_id];");
            cspProgram.AppendLine("							 			// curSAM = MULTI_SAM[vun_id];");
            cspProgram.AppendLine("");
            // Walks the unit's mapping slots in order and stops at the first empty slot or after
            // slot 3.
            cspProgram.AppendLine("							 			while (logical_offset < SECT_PER_U && MULTI_SAM[vun_id][logical_offset] != -1)");
            cspProgram.AppendLine("							 			{");
            cspProgram.AppendLine("							 				var physical_offset;");
            cspProgram.AppendLine("							 				physical_offset = MULTI_SAM[vun_id][logical_offset];");
            cspProgram.AppendLine("							 				var conScts = 1;");
            cspProgram.AppendLine("							 				var entry_physical_offset = physical_offset;");
            // Grows a run while the next mapping slot names the next physical sector. For example,
            // MULTI_SAM[0] = [1, 2, 0, -1] gives a run of two starting at sector 1, then a run of
            // one at sector 0, and then the walk stops at the -1.
            cspProgram.AppendLine("							 				while (logical_offset + 1 < SECT_PER_U && MULTI_SAM[vun_id][logical_offset + 1] == physical_offset + 1)");
            cspProgram.AppendLine("							 				{");
            cspProgram.AppendLine("							 					logical_offset = logical_offset + 1;");
            cspProgram.AppendLine("							 					conScts = conScts + 1;");
            cspProgram.AppendLine("							 					physical_offset = physical_offset + 1;");
            cspProgram.AppendLine("							 				}");
            cspProgram.AppendLine("");
            cspProgram.AppendLine("							 				// BML_READ(curPU, offset, conScts);");
            cspProgram.AppendLine("							 				var ii = 0;");
            cspProgram.AppendLine("							 				while (ii < conScts)");
            cspProgram.AppendLine("							 				{");
            // Copies from entry_physical_offset, because physical_offset has by now moved to the
            // last sector of the run.
            cspProgram.AppendLine("							 					buf[buffer_index] = MEMORY[vun_id][entry_physical_offset + ii];");
            cspProgram.AppendLine("							 					buffer_index = buffer_index + 1;");
            cspProgram.AppendLine("							 					ii = ii + 1;");
            cspProgram.AppendLine("							 				}");
            cspProgram.AppendLine("							 				// end BML_READ(curPU, offset, conScts);");
            cspProgram.AppendLine("");
            // The run loop leaves logical_offset on the run's last slot, so this step moves it to
            // the first slot not yet read.
            cspProgram.AppendLine("							 				logical_offset = logical_offset + 1;");
            cspProgram.AppendLine("							 			}");
            cspProgram.AppendLine("							 			vun_id = vun_id + 1;");
            cspProgram.AppendLine("							 		}");
            cspProgram.AppendLine("							 		luIdx = luIdx + 1;");
            cspProgram.AppendLine("							 	}");
            cspProgram.AppendLine("							 }");
            cspProgram.AppendLine("							 -> Skip;");
            cspProgram.AppendLine("");
            // Sets all 8 × 4 cells of both tables to -1. It must run before random_write, since
            // both the free-sector probe and the read loop test for -1.
            cspProgram.AppendLine("init_SAM() = initialize{	var ii = 0;");
            cspProgram.AppendLine("");
            cspProgram.AppendLine("\t\t\t\t\t\t\twhile (ii < MAX_VUN) {");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\tvar jj = 0;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\twhile (jj < SECT_PER_U) {");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\tMULTI_SAM[ii][jj] = -1;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\tMEMORY[ii][jj]    = -1;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\tjj = jj + 1;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t}");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\tii = ii + 1;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t}");
            cspProgram.AppendLine("\t\t\t\t\t\t} -> Skip;");
            cspProgram.AppendLine("");
            // External choice between two branches: raise random_sector by one and recurse, or
            // stop. ifb blocks the raise once the sector reaches 3, so a start at 0 can end at any
            // of 0 to 3.
            cspProgram.AppendLine("decide_random_sector() = (ifb (random_sector < SECT_PER_U - 1)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t(increase{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\trandom_sector = (random_sector + 1);");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t }");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t -> Skip)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t};");
            cspProgram.AppendLine("\t\t\t\t\t\t\tdecide_random_sector())");
            cspProgram.AppendLine("\t\t\t\t\t\t[]");
            cspProgram.AppendLine("\t\t\t\t\t\tSkip;");
            cspProgram.AppendLine("");
            cspProgram.AppendLine("decide_random_data() = (ifb (random_DATA < 66)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t(increase{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\trandom_DATA = (random_DATA + 1);");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t }");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t -> Skip)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t};");
            cspProgram.AppendLine("\t\t\t\t\t\tdecide_random_data())");
            cspProgram.AppendLine("\t\t\t\t\t\t[]");
            cspProgram.AppendLine("\t\t\t\t\t\tSkip;");
            cspProgram.AppendLine("");
            // Same pattern for units: pu_idx may step up by one while it is below 7, or stay where
            // it is. After any write, the next write therefore goes to the same unit or the next
            // one, never back.
            cspProgram.AppendLine("random_increase_unit() = (ifb (pu_idx < MAX_VUN - 1)");
            cspProgram.AppendLine("\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t(increase{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\tpu_idx = pu_idx + 1;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t }");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t -> Skip)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t})");
            cspProgram.AppendLine("\t\t\t\t\t\t[]");
            cspProgram.AppendLine("\t\t\t\t\t\tSkip;");
            cspProgram.AppendLine("");
            // Starting from 2, the count may rise while it is below 6, so the checker explores
            // every split from 2 to 6 units for the first logical unit.
            cspProgram.AppendLine("decide_NUM_VUN_LUNs() = (ifb (NUM_VUN_LUN0 < MAX_VUN - 2)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t(increase{");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t\tNUM_VUN_LUN0 = NUM_VUN_LUN0 + 1;");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t }");
            cspProgram.AppendLine("\t\t\t\t\t\t\t\t\t\t -> Skip)");
            cspProgram.AppendLine("\t\t\t\t\t\t\t})");
            cspProgram.AppendLine("\t\t\t\t\t\t[]");
            cspProgram.AppendLine("\t\t\t\t\t\tSkip;");
            cspProgram.AppendLine("");
            // Repeats the setup and write phase of SM_ReadSectors without the read, so its
            // deadlock check covers writing alone.
            cspProgram.AppendLine("random_write_DATA() =	init_SAM();");
            cspProgram.AppendLine("						decide_NUM_VUN_LUNs();");
            cspProgram.AppendLine("						set_value {");
            cspProgram.AppendLine("							NUM_VUN_LUN1 = MAX_VUN - NUM_VUN_LUN0;");
            cspProgram.AppendLine("							lui[0] = 0;");
            cspProgram.AppendLine("							lui[1] = NUM_VUN_LUN0;");
            cspProgram.AppendLine("							lui[2] = MAX_VUN;");
            cspProgram.AppendLine("						}");
            cspProgram.AppendLine("						-> random_write();");
            cspProgram.AppendLine("");
            // The two LTL assertions check that buf keeps matching the logical values and that
            // unit 0's mapping stays free of duplicate sectors; the two deadlockfree checks cover
            // the full run and the write-only run.
            cspProgram.AppendLine("#assert SM_ReadSectors |= G F after_MSR;");
            cspProgram.AppendLine("#assert SM_ReadSectors |= G (init_mapping -> G safety_mapping);");
            cspProgram.AppendLine("#assert SM_ReadSectors() deadlockfree;");
            cspProgram.AppendLine("#assert random_write_DATA() deadlockfree;");

            return cspProgram.ToString();
        }


        /// <summary>
        /// Returns keepTalking.i.j and stopTalking.i.j for every ordered pair of distinct indices
        /// below n, joined by commas. For n = 2 it returns
        /// "keepTalking.0.1,stopTalking.0.1,keepTalking.1.0,stopTalking.1.0".
        /// </summary>
        public static String GetAlphabet(int n)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {

                    // Excluding i == j leaves n·(n−1) ordered pairs with two names each, so n = 3
                    // yields 12 names.
                    if (i != j)
                    {
                        sb.Append("keepTalking." + i + "." + j + ",");
                        sb.Append("stopTalking." + i + "." + j + ",");
                    }
                }
            }

            // Trims the comma left after the last name. For any n below 2 no pair exists, and the
            // result is an empty string.
            return sb.ToString().TrimEnd(',');

        }


        public static String SSLExmaple()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("//=======================Model Details===========================");
            // Lists the message kinds, the four principals (Nobody serves as the "no peer yet"
            // value) and two key labels that prefix every message sent during renegotiation.
            sb.AppendLine("enum{ServerHello,ServerCertificate,ServerKeyExchange,ServerCertificateRequest,");
            sb.AppendLine("        ServerHelloDone,ServerChangeCipherSpec,ServerFinished,HelloRequest,");
            sb.AppendLine("        Certificate,KeyExchange,CertificateVerify,ChangeCipherSpec,Finished,Hello,");
            sb.AppendLine("        Nobody, Client, Server, Attacker,");
            sb.AppendLine("        client_server_key, attacker_server_key};");
            sb.AppendLine("");
            // With capacity 0, network is synchronous: a send and its matching receive happen as
            // one step, pairing one sender with one receiver. attackerBuffer holds up to three
            // messages, so a captured hello can wait there until it is needed.
            sb.AppendLine("channel network 0;");
            sb.AppendLine("channel attackerBuffer 3;");
            sb.AppendLine("");
            // Each side records the peer it believes it finished a handshake with, and the boolean
            // records that the third principal completed its own handshake. The violation
            // condition combines all three.
            sb.AppendLine("var client_connects = Nobody;");
            sb.AppendLine("var server_connects = Nobody;");
            sb.AppendLine("var attacker_server_connected = false;");
            sb.AppendLine("");
            sb.AppendLine("ClientProc() = ClientNegotiate();");
            // The client sends each of its messages tagged with its own name and receives the
            // server's message kinds bare, in one fixed order.
            sb.AppendLine("ClientNegotiate() = ");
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
            sb.AppendLine("   clientconnected{client_connects = Server} ->");
            sb.AppendLine("   ClientConnected();");
            sb.AppendLine("   ");
            // The client renegotiates only when a HelloRequest arrives tagged client_server_key,
            // and it tags every renegotiation message with that key.
            sb.AppendLine("ClientConnected() = network?client_server_key.HelloRequest -> ClientReNegotiate();");
            sb.AppendLine("");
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
            // The first receive binds x to whichever principal sent Hello, and the later receives
            // must carry the same x. The server therefore completes the handshake only with the
            // principal that began it.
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
            sb.AppendLine("   serverconnected{server_connects = x} ->");
            sb.AppendLine("   ServerConnected(x);");
            sb.AppendLine("");
            sb.AppendLine("ServerConnected(x) =");
            // Picks the renegotiation key from the peer: Client gets client_server_key and any
            // other principal gets the other label. After a handshake with the third principal,
            // the HelloRequest therefore goes out under that other label.
            sb.AppendLine("   if (x == Client) {");
            sb.AppendLine("       network!client_server_key.HelloRequest -> ServerReNegotiate(client_server_key)");
            sb.AppendLine("   }");
            sb.AppendLine("   else {");
            sb.AppendLine("       network!attacker_server_key.HelloRequest -> ServerReNegotiate(attacker_server_key)");
            sb.AppendLine("   };");
            sb.AppendLine("");
            sb.AppendLine("ServerReNegotiate(x) = ");
            // Here x is the key label, and y binds to the principal named inside the renegotiation
            // Hello. server_connects becomes y, so a renegotiation under the other label that
            // carries Client.Hello records Client as the server's peer.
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
            sb.AppendLine("   serverconnected{server_connects = y} ->");
            sb.AppendLine("   ServerConnected(y);");
            sb.AppendLine("");
            // Both compositions interleave with |||, but their processes still meet on network,
            // because a synchronous channel pairs a send with a receive even between interleaved
            // processes.
            sb.AppendLine("aSystem = ClientProc() ||| ServerProc();");
            sb.AppendLine("bSystem = AttackerProc() ||| ServerProc();");
            sb.AppendLine("");
            // Each time round, the third principal picks one of four behaviours by external
            // choice, and most of these paths return to this choice.
            sb.AppendLine("AttackerProc() = AttackerNegotiate() [] AttackerAsServer() [] AttackerRelay() [] AttackerReNegotiate();");
            sb.AppendLine("");
            // The four relay branches each do one thing: forward a buffered message wrapped with
            // the other key label; stash an intercepted two-part message; unwrap a keyed message
            // and pass it on bare; or wrap a two-part message without storing it.
            sb.AppendLine("AttackerRelay() = attackerBuffer?x.y -> network!attacker_server_key.x.y -> AttackerProc()");
            sb.AppendLine("               [] network?y.z -> attackerBuffer!y.z -> AttackerProc() ");
            sb.AppendLine("               [] network?attacker_server_key.y -> network!y -> AttackerProc() ");
            sb.AppendLine("               [] network?y.z -> network!attacker_server_key.y.z -> AttackerProc();");
            sb.AppendLine("");
            // Takes the client's hello off the network and buffers it instead of answering it.
            sb.AppendLine("AttackerAsServer() = network?Client.Hello -> attackerBuffer!Client.Hello -> AttackerProc();");
            sb.AppendLine("");
            // Runs a full handshake in its own name, with the same step order as ClientNegotiate,
            // then waits for the server's keyed HelloRequest.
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
            sb.AppendLine("   attackerconnected{attacker_server_connected = true} ->");
            sb.AppendLine("   AttackerConnected();");
            sb.AppendLine("");
            sb.AppendLine("AttackerConnected() = network?attacker_server_key.HelloRequest -> AttackerProc();");
            sb.AppendLine("");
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
            // A fixed script of the interleaving the free-choice process can also produce. It
            // buffers Client.Hello and handshakes with the server as itself, which makes
            // ServerConnected send a HelloRequest under the other label. It then injects the
            // buffered hello under that label, so ServerReNegotiate binds y to Client.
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
            sb.AppendLine("   attackerBuffer?Client.Hello ->");
            sb.AppendLine("   network!attacker_server_key.Client.Hello -> ");
            sb.AppendLine("   SpecificRelay();");
            sb.AppendLine("");
            // From then on it passes the server's keyed messages to the client bare and wraps the
            // client's messages with the key. This lets both sides finish: the server records
            // Client and the client records Server.
            sb.AppendLine("SpecificRelay() = network?attacker_server_key.y -> network!y -> SpecificRelay()");
            sb.AppendLine("               [] network?x.z -> network!attacker_server_key.x.z -> SpecificRelay();");
            sb.AppendLine("");
            // TLS lets the third principal choose freely at each step, while the second
            // composition swaps in the scripted process and so gives the checker one intended path
            // to the violation.
            sb.AppendLine("TLS = ServerProc() ||| AttackerProc() ||| ClientProc();");
            sb.AppendLine("TLSWithSpecificAttacker = ServerProc() ||| SpecificAttacker() ||| ClientProc();");
            sb.AppendLine("");
            // violation holds once the third principal has connected, the server has recorded
            // Client as its peer and the client has recorded Server. A reaches assertion is
            // satisfied if at least one run gets there.
            sb.AppendLine("#define violation attacker_server_connected && server_connects == Client && client_connects == Server;");
            sb.AppendLine("#assert TLS deadlockfree;");
            sb.AppendLine("#assert TLS reaches violation;");
            sb.AppendLine("#assert TLSWithSpecificAttacker reaches violation;");

            return sb.ToString();
        }
    }
}
