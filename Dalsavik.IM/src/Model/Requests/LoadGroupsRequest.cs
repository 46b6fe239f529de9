using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the contact groups; carries no data.
    /// </summary>
    internal class LoadGroupsRequest : RequestBase
    {
    }
}
