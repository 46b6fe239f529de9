using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that marks the badge counter Type as read.
    /// </summary>
    internal class ReadBadgeRequest : OneWayRequest
    {
        public BadgeType Type { get; set; }
    }
}
