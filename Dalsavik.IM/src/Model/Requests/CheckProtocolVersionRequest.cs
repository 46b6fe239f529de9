using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Checks the client protocol version against the server; carries no data.
    /// </summary>
    internal class CheckProtocolVersionRequest : RequestBase
    {
    }
}
