using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that moves Contact to the group identified by NewGroupId.
    /// </summary>
    internal class ChangeContactGroupRequest : OneWayRequest
    {
        public Contact Contact { get; set; }
        public GroupId NewGroupId { get; set; }
    }
}
