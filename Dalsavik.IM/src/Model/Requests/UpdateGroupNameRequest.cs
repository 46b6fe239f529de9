/*
 * One-way request carrying the Group to rename and its new name string.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    internal class UpdateGroupNameRequest : OneWayRequest
    {
        public Group Group { get; set; }
        public string NewName { get; set; }
    }
}
