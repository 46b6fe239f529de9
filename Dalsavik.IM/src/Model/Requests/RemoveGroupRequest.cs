using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that removes Group.
    /// </summary>
    internal class RemoveGroupRequest : OneWayRequest
    {
        public Group Group { get; set; }
    }
}
