using OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion;
using OBLAVIK.PRTS.LTS;

namespace OBLAVIK.PRTS.Ultility
{
    /// <summary>
    /// The options of the module (kept by the facade's ReadConfiguration / WriteConfiguration and
    /// set in its option panel) and its helpers.
    /// </summary>
    public static class Ultility
    {
        /// <summary>
        /// Options that the option panel shows and the configuration keeps; nothing in the
        /// repository reads them.
        /// </summary>
        public static bool LINK_RTS;
        public static bool APPLY_DIGITIZATION;
        public static int TIME_REFINEMENT_CLOCK_CEILING;
        public static int TIME_REFINEMENT_CLOCK_FLOOR;

        /// <summary>
        /// Whether tau steps are urgent: a state with an enabled tau step lets no time pass.
        /// </summary>
        public static bool TAU_URGENT;

        /// <summary>
        /// The probabilities are rounded to the decimal places of DEFAULT_PRECISION; value
        /// iteration stops when no value changes by more than MAX_DIFFERENCE.
        /// </summary>
        public static double DEFAULT_PRECISION
        {
            get { return MDPAssertion.Precision; }
            set { MDPAssertion.Precision = value; }
        }

        public static double MAX_DIFFERENCE
        {
            get { return MDPAssertion.MaxDifference; }
            set { MDPAssertion.MaxDifference = value; }
        }

        /// <summary>
        /// The model as LaTeX (OBLAVIK.RTS's export).
        /// </summary>
        public static string GenerateLaTexString(Specification spec)
        {
            return OBLAVIK.RTS.RTSUltility.RTSUltility.GenerateLaTexString(spec);
        }

        public static string GetProbIntervalString(double probability)
        {
            return MDPAssertion.ProbabilityText(probability);
        }

        public static string GetProbIntervalString(double min, double max)
        {
            return MDPAssertion.ProbabilityText(min, max);
        }
    }
}
