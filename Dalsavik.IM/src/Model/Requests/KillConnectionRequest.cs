using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that drops the connection without logging out; carries no data.
    /// </summary>
    internal class KillConnectionRequest : OneWayRequest
    {
    }
}
