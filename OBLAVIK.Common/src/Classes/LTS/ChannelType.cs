/*
 * Defines three integer channel kinds: Normal 0, Urgent 1, Broadcast 2.
 */
namespace OBLAVIK.Common.Classes.LTS
{
    public class ChannelType
    {
        public const int Normal = 0;
        public const int Urgent = 1;
        public const int Broadcast = 2;
    }
}
