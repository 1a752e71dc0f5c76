/*
 * Plain data for code generation: a channel's socket endpoint and role, and a byte-sized variable
 * kind.
 */
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using System.Windows.Forms;

namespace OBLAVIK.CSP.CodeGenerator
{
    public struct SocketChannelInfo
    {
        public string channelName;
        public string ip;
        public int port;
        public bool isServer;
    }

    public enum VariableType : byte
    {
        Int, Bool, MacroDef
    }

}
