using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that leaves whatever conference is active; carries no data.
    /// </summary>
    internal class LeaveActiveConferenceRequest : OneWayRequest
    {
    }
}
