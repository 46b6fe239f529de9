using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Creates a contact group with the given name.
    /// </summary>
    internal class AddGroupRequest : RequestBase
    {
        public string Name { get; set; }
    }
}
