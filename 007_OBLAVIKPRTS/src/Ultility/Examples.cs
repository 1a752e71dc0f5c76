using System.Text;

namespace OBLAVIK.PRTS.Ultility
{
    /// <summary>
    /// The example models of the module's menu that no other part holds (the others are part
    /// 003's, 005's and 009's).
    /// </summary>
    public static class Examples
    {
        public static string LoadRailwayCrosing()
        {
            return "";
        }

        public static string LoadTimedPaceMaker()
        {
            return "";
        }

        public static string LoadGamblerProblem(int money)
        {
            return "";
        }

        public static string LoadProbabilityModelCSMACD(int stations, int backoff)
        {
            return "";
        }
    }
}
