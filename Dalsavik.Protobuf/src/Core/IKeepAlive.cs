using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    /// <summary>
    /// Builds the periodic message that keeps an idle connection open.
    /// </summary>
    interface IKeepAlive
    {
        /// <returns>A ClientMessageDown containing a DalsavikRequest containing the KeepAlive extension</returns>
        ClientMessageDown ForgeKeepAlive(IClientMessageBuilder messageBuilder);
    }
}
