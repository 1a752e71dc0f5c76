/*
 * Turns a probabilistic choice into one tau step per branch, all sharing one distribution number
 * and each carrying its branch's probability. The constructor builds an identity key from each
 * branch's probability label and the branch's own ProcessID. MoveOneStep draws a fresh
 * distribution number from a counter shared by every PCase instance. The other members walk the
 * branches and combine what each reports: alphabets, global variables, channels, constant
 * substitution and the abstraction test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PRTS.LTS
{
    /// <summary>
    /// pcase { [p1] : P1 ... [pn] : Pn default : Q }: a tau step to each branch, all of one
    /// distribution, Pi with probability pi (Q with the rest). With integer weights
    /// (pcase { [2] : P [1] : Q }) each branch has its weight over the sum of the weights.
    /// </summary>
    public sealed class PCase : PRTSProcess
    {
        /// <summary>
        /// Processes and Probabilities are parallel arrays: Probabilities[i] belongs to
        /// Processes[i], so they must have the same length.
        /// </summary>
        public RTSProcess[] Processes;
        public double[] Probabilities;

        /// <summary>
        /// Each step of a pcase gets a distribution number of its own, so the branches of two
        /// choices that a state offers at once are two distributions.
        /// </summary>
        private static int Distributions;

        public PCase(RTSProcess[] processes, double[] probabilities)
        {
            Processes = processes;
            Probabilities = probabilities;
            // The key joins each branch's probability label with its ProcessID. For example,
            // branches with IDs 3 and 7 at 0.5 each give "pcase{[0.5]:3;[0.5]:7;}", so equal
            // pcases build equal keys.
            StringBuilder key = new StringBuilder("pcase{");
            for (int i = 0; i < processes.Length; i++)
            {
                key.Append(Label(i)).Append(processes[i].ProcessID).Append(";");
            }
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(key.Append("}").ToString());
        }

        private string Label(int i)
        {
            // InvariantCulture always writes the decimal point as ".", whatever the machine's
            // locale. For example, 0.25 gives "[0.25]:".
            return "[" + Probabilities[i].ToString(CultureInfo.InvariantCulture) + "]:";
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            // Interlocked makes the counter safe to bump from several threads. Masking with
            // int.MaxValue clears the sign bit, so the number stays non-negative after the counter
            // wraps past int.MaxValue.
            int distribution = Interlocked.Increment(ref Distributions) & int.MaxValue;
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(Processes.Length);
            for (int i = 0; i < Processes.Length; i++)
            {
                // A branch with probability 0 gets no step. This happens, for example, when a
                // default branch receives 1 - sum = 0.
                if (Probabilities[i] > 0)
                {
                    // Each step keeps the current environment and clock zone (DBM). Its name is
                    // "τ" followed by the label without its colon, for example "τ[0.25]".
                    steps.Add(new ZoneConfiguration(Processes[i], Common.Classes.Ultility.Ultility.TAU, "τ" + Label(i).TrimEnd(':'), eStep.GlobalEnv, false, eStep.DBM, Probabilities[i], distribution));
                }
            }
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = new HashSet<string>();
            foreach (RTSProcess process in Processes)
            {
                alphabet.UnionWith(process.GetAlphabets(visitedDefinitionRefs));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>();
            foreach (RTSProcess process in Processes)
            {
                vars.AddList(process.GetGlobalVariables());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            List<string> channels = new List<string>();
            foreach (RTSProcess process in Processes)
            {
                channels.AddList(process.GetChannels());
            }
            return channels;
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            RTSProcess[] processes = new RTSProcess[Processes.Length];
            for (int i = 0; i < processes.Length; i++)
            {
                processes[i] = Processes[i].ClearConstant(constMapping);
            }
            // The new PCase is given the same Probabilities array, so both objects refer to one
            // array.
            return new PCase(processes, Probabilities);
        }

        public override bool MustBeAbstracted()
        {
            foreach (RTSProcess process in Processes)
            {
                // The whole pcase must be abstracted as soon as any one branch must; the loop
                // stops at the first such branch.
                if (process.MustBeAbstracted())
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("pcase{");
            for (int i = 0; i < Processes.Length; i++)
            {
                // Unlike the identity key, this shows each branch's own text, with the branches
                // separated by spaces.
                sb.Append(Label(i)).Append(Processes[i]).Append(" ");
            }
            return sb.Append("}").ToString();
        }
    }
}
