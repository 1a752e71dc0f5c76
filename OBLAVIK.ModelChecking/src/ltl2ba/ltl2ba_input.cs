/*
 * Declares an internal delegate type that maps one int to another int.
 */
using ltl2ba;
using OBLAVIK.ModelChecking.Ultility;
namespace ltl2ba
{
    internal delegate int TST(int n);
}
