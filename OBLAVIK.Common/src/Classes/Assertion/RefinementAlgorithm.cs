/*
 * Defines three named options for selecting a refinement algorithm.
 */
namespace OBLAVIK.Common.Classes.Assertion
{
    public enum RefinementAlgorithm
    {
        Normalization,
        Simulation,
        Tarjan
    }
}
