/*
 * Declares an empty Ultility class whose only member is a parameterless constructor that does
 * nothing.
 */
namespace OBLAVIK.SCSP.Ultility
{
    public class Ultility
    {
        public Ultility()
        {
        }
    }
}
