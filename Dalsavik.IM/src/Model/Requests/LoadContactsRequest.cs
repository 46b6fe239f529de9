using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the contact list; carries no data.
    /// </summary>
    internal class LoadContactsRequest : RequestBase
    {
    }
}
