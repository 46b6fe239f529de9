using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that logs out; carries no data.
    /// </summary>
    internal class LogoutRequest : OneWayRequest
    {
    }
}
