namespace OBLAVIK.Lib
{
    /// <summary>
    /// The library OBLAVIK.Lib.Example (#import "OBLAVIK.Lib.Example";): the helpers that the lift
    /// system example calls with call(...).
    /// </summary>
    public static class Example
    {
        /// <summary>
        /// Whether lift i at level, going in direction (1 up, -1 down), has a request at a floor
        /// beyond level in that direction: an internal one of the lift or an external one.
        /// </summary>
        public static bool CheckIfToMove(int level, int direction, int i, int floors, int[][] intrequests, int[] extrequestsUP, int[] extrequestsDOWN)
        {
            for (int floor = level + direction; direction != 0 && floor >= 0 && floor < floors; floor += direction)
            {
                if (intrequests[i][floor] != 0 || extrequestsUP[floor] != 0 || extrequestsDOWN[floor] != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
