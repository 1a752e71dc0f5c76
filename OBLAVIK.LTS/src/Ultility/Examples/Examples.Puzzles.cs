using System.Collections.Generic;
using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    /// <summary>
    /// The search puzzles of the examples menu: each is a single graph process whose links are
    /// the moves, and the puzzle is solved when its goal condition is reachable.
    /// </summary>
    public partial class Examples
    {
        /// <summary>
        /// Three wagons 1, 2, 3 stand on the left track, wagon 3 at its open end. Only the wagon
        /// at the open end of a track can be moved; the siding holds two wagons. The goal is the
        /// three wagons on the right track, wagon 1 at its far end.
        /// </summary>
        public static string Shunting()
        {
            string[] tracks = { "left", "siding", "right" };
            string[] counts = { "nl", "ns", "nr" };
            int[] capacity = { 3, 2, 3 };
            List<string[]> links = new List<string[]>();
            for (int f = 0; f < 3; f++)
            {
                for (int t = 0; t < 3; t++)
                {
                    if (f != t)
                    {
                        links.Add(Link("Yard", "Yard", "", "move_" + tracks[f] + "_" + tracks[t], counts[f] + " > 0 && " + counts[t] + " < " + capacity[t],
                            tracks[t] + "[" + counts[t] + "] = " + tracks[f] + "[" + counts[f] + " - 1]; " + tracks[f] + "[" + counts[f] + " - 1] = 0; " + counts[f] + " = " + counts[f] + " - 1; " + counts[t] + " = " + counts[t] + " + 1;"));
                    }
                }
            }

            StringBuilder sb = BeginModel(@"//@@Shunting Game@@
//Wagons 1, 2 and 3 stand on the left track, wagon 3 at its open end.
//Only the wagon at the open end of a track can be moved; the siding holds two wagons.
var left[3]:{0..3} = [1, 2, 3];
var siding[2]:{0..3} = [0, 0];
var right[3]:{0..3} = [0, 0, 0];
var nl:{0..3} = 3;
var ns:{0..2} = 0;
var nr:{0..3} = 0;

#define goal (right[0] == 1 && right[1] == 2 && right[2] == 3);
#assert Shunting() reaches goal;
#assert Shunting() deadlockfree;
");
            AddProcess(sb, "Shunting", "", new string[] { "Yard" }, links.ToArray());
            return EndModel(sb);
        }

        /// <summary>
        /// The n x n sliding puzzle: tiles 1 .. n*n-1 and the blank (0), which moves up, down,
        /// left or right. The start is the solved board scrambled by 2n moves of the blank.
        /// </summary>
        public static string SlidingGame(int n)
        {
            int size = n * n;
            int[] board = new int[size];
            for (int j = 0; j < size - 1; j++)
            {
                board[j] = j + 1;
            }
            int blank = size - 1;
            for (int m = 0; m < 2 * n; m++)
            {
                // alternately left and up while the edge allows, else right and down
                int target = m % 2 == 0 ? (blank % n > 0 ? blank - 1 : blank + 1) : (blank >= n ? blank - n : blank + n);
                if (target >= 0 && target < size)
                {
                    board[blank] = board[target];
                    board[target] = 0;
                    blank = target;
                }
            }

            StringBuilder sb = BeginModel("//@@Sliding Game@@\n#define N " + n + ";\n" +
                "var board[" + size + "]:{0.." + (size - 1) + "} = [" + string.Join(", ", board) + "];\n" +
                "var blank:{0.." + (size - 1) + "} = " + blank + ";\n\n" +
                "#define goal (" + Join(size, " && ", j => "board[" + j + "] == " + (j == size - 1 ? 0 : j + 1)) + ");\n" +
                "#assert SlidingGame() reaches goal;\n");
            AddProcess(sb, "SlidingGame", "", new string[] { "Board" },
                Link("Board", "Board", "", "up", "blank >= N", "board[blank] = board[blank - N]; board[blank - N] = 0; blank = blank - N;"),
                Link("Board", "Board", "", "down", "blank < N * N - N", "board[blank] = board[blank + N]; board[blank + N] = 0; blank = blank + N;"),
                Link("Board", "Board", "", "left", "blank % N != 0", "board[blank] = board[blank - 1]; board[blank - 1] = 0; blank = blank - 1;"),
                Link("Board", "Board", "", "right", "blank % N != N - 1", "board[blank] = board[blank + 1]; board[blank + 1] = 0; blank = blank + 1;"));
            return EndModel(sb);
        }

        /// <summary>
        /// The farmer crosses the river with at most one of wolf, goat and cabbage; the wolf may
        /// not stay with the goat, nor the goat with the cabbage, without him. 0 is the near bank;
        /// each guard says that the goat is safe after the crossing.
        /// </summary>
        public static string WolfGoatCabbageProblem()
        {
            StringBuilder sb = BeginModel(@"//@@Wolf Goat Cabbage Problem@@
var farmer:{0..1} = 0;
var wolf:{0..1} = 0;
var goat:{0..1} = 0;
var cabbage:{0..1} = 0;

#define goal (farmer == 1 && wolf == 1 && goat == 1 && cabbage == 1);
#assert WolfGoatCabbage() reaches goal;
#assert WolfGoatCabbage() deadlockfree;
");
            AddProcess(sb, "WolfGoatCabbage", "", new string[] { "River" },
                Link("River", "River", "", "farmer_crosses", "(goat == 1 - farmer || (goat != wolf && goat != cabbage))", "farmer = 1 - farmer;"),
                Link("River", "River", "", "farmer_takes_wolf", "wolf == farmer && (goat == 1 - farmer || goat != cabbage)", "farmer = 1 - farmer; wolf = 1 - wolf;"),
                Link("River", "River", "", "farmer_takes_goat", "goat == farmer", "farmer = 1 - farmer; goat = 1 - goat;"),
                Link("River", "River", "", "farmer_takes_cabbage", "cabbage == farmer && (goat == 1 - farmer || goat != wolf)", "farmer = 1 - farmer; cabbage = 1 - cabbage;"));
            return EndModel(sb);
        }

        /// <summary>
        /// Three missionaries and three cannibals cross with a boat for two; on neither bank may
        /// the cannibals outnumber the missionaries. m and c count those on the near bank.
        /// </summary>
        public static string MissionaryCannibal()
        {
            StringBuilder sb = BeginModel(@"//@@Missionaries and Cannibals Problem@@
var m:{0..3} = 3;
var c:{0..3} = 3;
var boat:{0..1} = 0;

#define goal (m == 0 && c == 0);
#assert MissionaryCannibal() reaches goal;
#assert MissionaryCannibal() deadlockfree;
");
            AddProcess(sb, "MissionaryCannibal", "", new string[] { "River" },
                Link("River", "River", "i:{0..2}; j:{0..2}", "go.i.j",
                    "boat == 0 && i + j >= 1 && i + j <= 2 && i <= m && j <= c && (m - i == 0 || m - i >= c - j) && (3 - m + i == 0 || 3 - m + i >= 3 - c + j)",
                    "m = m - i; c = c - j; boat = 1;"),
                Link("River", "River", "i:{0..2}; j:{0..2}", "back.i.j",
                    "boat == 1 && i + j >= 1 && i + j <= 2 && i <= 3 - m && j <= 3 - c && (m + i == 0 || m + i >= c + j) && (3 - m - i == 0 || 3 - m - i >= 3 - c - j)",
                    "m = m + i; c = c + j; boat = 0;"));
            return EndModel(sb);
        }

        /// <summary>
        /// Lights Off on a 3 x 3 board: pressing a light toggles it and its neighbours. The start
        /// is the dark board with the corner and the centre pressed; the goal is all lights off.
        /// </summary>
        public static string LightOffGame()
        {
            int[] board = new int[9];
            foreach (int pressed in new int[] { 0, 4 })
            {
                foreach (int j in new int[] { pressed, pressed - 3, pressed + 3 })
                {
                    if (j >= 0 && j < 9)
                    {
                        board[j] = 1 - board[j];
                    }
                }
                if (pressed % 3 != 0)
                {
                    board[pressed - 1] = 1 - board[pressed - 1];
                }
                if (pressed % 3 != 2)
                {
                    board[pressed + 1] = 1 - board[pressed + 1];
                }
            }

            StringBuilder sb = BeginModel("//@@Light Off Game@@\n" +
                "var board[9]:{0..1} = [" + string.Join(", ", board) + "];\n\n" +
                "#define goal (" + Join(9, " && ", j => "board[" + j + "] == 0") + ");\n" +
                "#assert LightOff() reaches goal;\n");
            AddProcess(sb, "LightOff", "", new string[] { "Board" },
                Link("Board", "Board", "i:{0..8}", "press.i", "",
                    "board[i] = 1 - board[i];\nif (i % 3 != 0) { board[i - 1] = 1 - board[i - 1]; }\nif (i % 3 != 2) { board[i + 1] = 1 - board[i + 1]; }\nif (i >= 3) { board[i - 3] = 1 - board[i - 3]; }\nif (i < 6) { board[i + 3] = 1 - board[i + 3]; }"));
            return EndModel(sb);
        }

        /// <summary>
        /// The knight's tour on an n x n board from the corner: the goal is every square visited
        /// once.
        /// </summary>
        public static string KnightTour(int n)
        {
            int[][] jumps = { new[] { 1, 2 }, new[] { 2, 1 }, new[] { 2, -1 }, new[] { 1, -2 }, new[] { -1, -2 }, new[] { -2, -1 }, new[] { -2, 1 }, new[] { -1, 2 } };
            List<string[]> links = new List<string[]>();
            for (int k = 0; k < jumps.Length; k++)
            {
                int dx = jumps[k][0], dy = jumps[k][1];
                links.Add(Link("Board", "Board", "", "jump." + k,
                    "pos % N + " + dx + " >= 0 && pos % N + " + dx + " < N && pos / N + " + dy + " >= 0 && pos / N + " + dy + " < N && visited[pos + " + (dy * n + dx) + "] == 0",
                    "pos = pos + " + (dy * n + dx) + "; visited[pos] = 1; count = count + 1;"));
            }
            StringBuilder sb = BeginModel("//@@Knight Tour@@\n#define N " + n + ";\n" +
                "var visited[" + (n * n) + "]:{0..1} = [1" + (n * n > 1 ? ", " + string.Join(", ", new int[n * n - 1]) : "") + "];\n" +
                "var pos:{0.." + (n * n - 1) + "} = 0;\n" +
                "var count:{1.." + (n * n) + "} = 1;\n\n" +
                "#define goal (count == N * N);\n" +
                "#assert KnightTour() reaches goal;\n");
            AddProcess(sb, "KnightTour", "", new string[] { "Board" }, links.ToArray());
            return EndModel(sb);
        }
    }
}
