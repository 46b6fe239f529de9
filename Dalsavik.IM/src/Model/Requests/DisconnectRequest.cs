using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that closes the connection to the server; carries no data.
    /// </summary>
    internal class DisconnectRequest : OneWayRequest
    {
    }
}
