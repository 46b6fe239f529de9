using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the contact events; carries no data.
    /// </summary>
    internal class LoadContactEventsRequest : RequestBase
    {
    }
}
